/*
 * Checks traffic from outside, through the scene and the cars' public fields, while frame steps
 * drive the game. Arabalar gathers the cars under OtomobilGenel, and Onunde decides whether one
 * car blocks another's lane. The first test follows cars through driving, the parking detour,
 * stopping and removal. The second times the traffic lights' switch, then follows one car at a red
 * light.
 */
using System.Linq;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J22: traffic cars on the roads, the company parking detour, stopping behind another car, removal when far; the traffic lights' cycle.</summary>
	public class TrafikTesti : OyunTesti
	{
		static otomobilScr[] Arabalar()
		{
			GameObject genel = GameObject.Find("OtomobilGenel");
			// With no OtomobilGenel object, an empty array stands in, so the counts and Any checks
			// simply fail.
			return genel == null ? new otomobilScr[0] : genel.GetComponentsInChildren<otomobilScr>();
		}

		// b stands in a's lane within reach of a's forward probe.
		static bool Onunde(otomobilScr a, otomobilScr b)
		{
			Vector3 d = b.transform.position - a.transform.position;
			d.y = 0;
			float boy = Vector3.Dot(d, a.transform.forward);
			// Picks the car ahead only if it is in front (boy > 0), closer than 0.27 along a's
			// heading, and under 0.02 off that line.
			return boy > 0 && boy < 0.27f && (d - a.transform.forward * boy).magnitude < 0.02f;
		}

		[Fact]
		public void ArabalarYollardaGiderSirketParkinaSaparUzaktaKaybolur()
		{
			Oyun oyun = OgreticiBitmisBaslat();
			otomobilScr[] arabalar = Arabalar();
			Assert.InRange(arabalar.Length, 1, 20);
			Assert.Equal(arabalar.Length, oyun.Gen.otomobilSay);
			Vector3[] once = arabalar.Select(a => a.transform.position).ToArray();
			oyun.Bekle(3);
			// IndexOf pairs each car with its start position, and a != null skips cars destroyed
			// meanwhile. The division is integer: with 5 cars, 5 / 2 = 2, so at least 3 must have
			// moved over 0.2.
			Assert.True(arabalar.Count(a => a != null && Vector3.Distance(a.transform.position, once[System.Array.IndexOf(arabalar, a)]) > 0.2f) > arabalar.Length / 2, "they drive");

			bool parkaSapti = false;
			for (int i = 0; i < 60 && !parkaSapti; i++) { oyun.Bekle(1); parkaSapti = Arabalar().Any(a => a.ozelRotaYapiliyor && a.ozelRota1.Length == 4); }
			Assert.True(parkaSapti, "a car takes the company parking's detour");

			// A car blocked ahead (another car, a red light) stops and stays until it may go on.
			otomobilScr duran = null;
			// Stepped frame by frame so the car is caught while it stands, before it moves again.
			for (int i = 0; i < 300 && duran == null; i++) { oyun.Kare(); duran = Arabalar().FirstOrDefault(a => !a.onserbest && !a.geciciOnserbest && a.onserbestBekle > 0.5f); }
			Assert.True(duran != null, "a car stopped behind something");
			Vector3 durdu = duran.transform.position;
			for (int i = 0; i < 10; i++) oyun.Kare();
			Assert.True(Vector3.Distance(durdu, duran.transform.position) < 0.001f);

			// One that comes up behind a car that is not pushing through waits behind it until it
			// pushes through itself.
			otomobilScr arka = null;
			for (int i = 0; i < 3000 && arka == null; i++)
			{
				oyun.Kare();
				otomobilScr[] ar = Arabalar();
				// onserbestBekle <= 0 keeps this from matching a car already counted as stopped
				// above. Another car must stand ahead by Onunde and not itself be pushing through.
				arka = ar.FirstOrDefault(a => !a.onserbest && !a.geciciOnserbest && a.onserbestBekle <= 0 && ar.Any(b => b != a && !b.geciciOnserbest && Onunde(a, b)));
			}
			Assert.True(arka != null, "a car waits behind another");
			durdu = arka.transform.position;
			// The loop ends early once the waiting car starts pushing through, so only the frames
			// before that must show no movement.
			for (int i = 0; i < 12 && !arka.geciciOnserbest; i++) { oyun.Kare(); Assert.True(Vector3.Distance(durdu, arka.transform.position) < 0.001f, "it stays behind"); }

			// Cars more than 10 from the driven vehicle remove themselves; nearer ones stay.
			KargoyaCik(oyun);
			Sur(oyun, new Vector3(24, 0, 40.5f));   // west of the roads
			Assert.NotEmpty(Arabalar());
			Assert.DoesNotContain(Arabalar(), a => Vector3.Distance(a.transform.position, oyun.Gen.tasitObj.position) > 10);
			Assert.Equal(Arabalar().Length, oyun.Gen.otomobilSay);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		[Fact]
		public void TrafikIsigiBesSaniyedeDonerSariBirBucukSaniye()
		{
			Oyun oyun = OgreticiBitmisBaslat();
			trafikisikScr isik = Object.FindObjectOfType<trafikisikScr>();
			Transform[] lambalar = isik.trafikisiklar1.Concat(isik.trafikisiklar2).ToArray();
			System.Func<Transform, string, bool> yanik = (t, lamba) => t.Find(lamba).gameObject.activeSelf;
			System.Func<bool> sariVar = () => lambalar.Any(t => yanik(t, "isiksari"));

			System.Func<Transform[], bool> acik = grup => grup.All(t => !t.Find("collider").gameObject.activeSelf);

			int kare = 0;
			while (!sariVar() && kare++ < 400) oyun.Kare();      // a switch begins
			for (int i = 0; i < 30; i++) { oyun.Kare(); Assert.False(acik(isik.trafikisiklar1) && acik(isik.trafikisiklar2), "one way is held through the yellow"); }
			Assert.True(sariVar(), "yellow for 1.5 s");
			for (int i = 0; i < 20; i++) oyun.Kare();
			Assert.False(sariVar());
			// Single looks only at the first lamp of each group and throws unless exactly one of
			// them is green.
			Transform yesil = lambalar.Single(t => t == isik.trafikisiklar1[0] || t == isik.trafikisiklar2[0] ? yanik(t, "isikyesil") : false);
			Transform kirmizi = yesil == isik.trafikisiklar1[0] ? isik.trafikisiklar2[0] : isik.trafikisiklar1[0];
			Assert.True(yanik(kirmizi, "isikkirmizi"));
			Assert.False(yesil.Find("collider").gameObject.activeSelf);
			Assert.True(kirmizi.Find("collider").gameObject.activeSelf, "a red light stops cars");

			// Starts at 50 because 30 + 20 frames have already passed since the yellow came on, so
			// the count runs from the last switch's start to the next.
			kare = 50;
			while (!sariVar() && kare++ < 400) oyun.Kare();
			Assert.InRange(kare, 148, 152);                                // every 5 s

			// A car that reaches a red light waits there until it turns green.
			otomobilScr araba = null;
			GameObject kirmiziKutu = null;
			for (int i = 0; i < 3000 && araba == null; i++)
			{
				oyun.Kare();
				foreach (otomobilScr a in Arabalar())
					foreach (Transform t in lambalar)
					{
						GameObject c = t.Find("collider").gameObject;
						// Only an active collider within 0.3 and in front of the car counts; if
						// several match, the last one checked wins.
						if (!a.onserbest && c.activeSelf && Vector3.Distance(a.transform.position, c.transform.position) < 0.3f && Vector3.Dot(a.transform.forward, c.transform.position - a.transform.position) > 0) { araba = a; kirmiziKutu = c; }
					}
			}
			Assert.True(araba != null, "a car stops at a red light");
			Vector3 durdu = araba.transform.position;
			// Stops once the collider goes inactive, and fails if the car moves more than 0.001
			// while it is active.
			for (int i = 0; i < 200 && kirmiziKutu.activeSelf; i++) { oyun.Kare(); Assert.True(Vector3.Distance(durdu, araba.transform.position) < 0.001f, "it waits while red"); }
			Assert.False(kirmiziKutu.activeSelf, "the light turns green");
			for (int i = 0; i < 90; i++) oyun.Kare();
			Assert.True(Vector3.Distance(durdu, araba.transform.position) > 0.05f, "it goes on green");
		}
	}
}
