using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J15: driving with the drag joystick and with the wheel and pedals, parking, and the region border's warning and fine.</summary>
	public class SurusTesti : OyunTesti
	{
		[Fact]
		public void SurukleyerekSurulurParkYerindeParkEder()
		{
			Oyun oyun = YolaCik(0);
			Transform tasit = oyun.Gen.tasitObj;
			Vector3 park = tasit.position;
			oyun.Bas(0.75f, 0.6f); oyun.Cek(0.75f, 0.45f);
			oyun.Bekle(3);
			Assert.True(oyun.Gui.tmDeltaOran.y < -0.5f);
			Assert.True(oyun.Gen.tasitScrD.tasitGuc > 0);
			Assert.True(Vector3.Distance(park, tasit.position) > 0.1f);
			oyun.Cek(1f, 0.45f); oyun.Bekle(1); oyun.Cek(0.75f, 0.45f);   // a right turn, to the east
			oyun.Bekle(2);
			oyun.Birak();
			oyun.Bekle(2);

			// Back on the blue park zone, the truck parks and the company view returns.
			Sur(oyun, park);
			Assert.True(oyun.Gen.tasitObj == null);
			Assert.Equal("dur", GameObject.Find("Tasitlar/kamyon1Gen").GetComponent<tasitScr>().hareketDurum);
			Assert.False(oyun.Gui.ticaretOyunu);

			// Still facing east, the driver's panel stays whole when the park row falls behind the camera.
			oyun.Bas(0.5f, 0.9f); oyun.Cek(0.5f, 0.6f); oyun.Cek(0.5f, 0.3f); oyun.Birak();
			Dokun(oyun, "karakter_sofor");
			for (int i = 0; i < 4; i++) { oyun.Bas(0.5f, 0.3f); oyun.Cek(0.5f, 0.6f); oyun.Cek(0.5f, 0.9f); oyun.Birak(); }
			oyun.Bekle(2);
			Assert.True(Ekranda(oyun.Gui.GetComponent<dilScr>().b["en_geri"]));
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		[Fact]
		public void DireksiyonVePedallarlaSurulur()
		{
			Oyun oyun = YolaCik(1);
			Transform tasit = oyun.Gen.tasitObj;
			Vector3 park = tasit.position;
			Assert.True(Ekranda("joistikust2_gaz"));
			oyun.Bas(0.87f, 0.67f);                    // the gas pedal
			oyun.Bekle(2);
			Assert.Equal(-1, oyun.Gui.tmDeltaOran.y);
			Assert.True(oyun.Gen.tasitScrD.tasitGuc > 0.1f);
			oyun.Cek(0.3f, 0.8f);                      // the wheel, right of its centre
			Assert.True(oyun.Gui.tmDeltaOran.x > 0);
			oyun.Birak();
			Assert.True(Vector3.Distance(park, tasit.position) > 0.1f);
		}

		[Theory]
		[InlineData(0.7f, 100, true, 100)]   // in the border band: the warning only
		[InlineData(2f, 100, false, 95)]     // past it: sent back and fined 5
		[InlineData(2f, 5, false, 5)]        // no fine while money is not above 5
		public void BolgeSiniriUyarirGecinceGeriGonderir(float disari, int para, bool uyari, int kalanPara)
		{
			Oyun oyun = YolaCik(0, para: para);
			Transform tasit = oyun.Gen.tasitObj;
			Sur(oyun, new Vector3(37 + disari, 0, 38));   // region 1 ends at x 37, south of the water
			Assert.Equal(uyari, oyun.Gui.sinirEkranOnay);
			oyun.Bekle(4);
			Assert.Equal(uyari ? string.Empty : "sinirceza", oyun.Gui.miniPanelIslem);
			if (!uyari) Assert.True(tasit.position.x < 37.5f, "back at its last place inside: " + tasit.position);
			Assert.Equal(kalanPara, oyun.Gui.para);
		}
	}
}
