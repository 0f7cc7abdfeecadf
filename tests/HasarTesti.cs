using System.Collections.Generic;
using Baslangic;
using UnityEngine;
using Xunit;

namespace Testler
{
	/// <summary>J18: driving on grass wears the truck down; at zero it explodes, the job's pay is lost and the truck returns to the company.</summary>
	public class HasarTesti : OyunTesti
	{
		[Fact]
		public void CimdeHasarlanirSifirdaPatlarSirketeDoner()
		{
			Oyun oyun = YolaCik(0, 0.05f);
			tasitScr tasit = oyun.Gen.tasitScrD;
			Vector3 park = tasit.transform.position;
			Sur(oyun, new Vector3(29, 0, 36.5f));                         // south of the roads, on grass
			oyun.Bas(0.75f, 0.6f); oyun.Cek(0.5f, 0.6f);                 // on, full power
			for (int i = 0; i < 120 && tasit.patladi == 0; i++) oyun.Bekle(0.5f);
			oyun.Birak();
			Assert.Equal(101, tasit.patladi);
			Assert.Equal(0f, PlayerPrefs.GetFloat("tamirderecederecekamyon1"));
			Assert.Equal(0f, PlayerPrefs.GetFloat("gorevkamyon1fiyatkabul"));
			Assert.True(Object.FindObjectOfType<patlamaScr>() != null, "the wreck");
			Assert.True(GameObject.Find("patlama(Clone)") != null, "the explosion");

			oyun.Bekle(8);
			Assert.True(oyun.Gen.tasitObj == null, oyun.Durum());
			Assert.Equal("dur", tasit.hareketDurum);
			Assert.True(Vector2.Distance(new Vector2(park.x, park.z), new Vector2(tasit.transform.position.x, tasit.transform.position.z)) < 0.01f);
			Assert.Equal(0, tasit.patladi);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}

		/// <summary>A ship steered out of the channel runs aground in the shallows, explodes and is back at the company.</summary>
		[Fact]
		public void GemiSiglikdaKarayaOturur()
		{
			Oyun oyun = GemiyleYolaCik();
			tasitScr tasit = oyun.Gen.tasitScrD;
			Vector3 park = tasit.transform.position;
			Sur(oyun, new List<Vector3> { new Vector3(34.3f, 0, 39.6f) });   // west, onto the shore
			for (int i = 0; i < 40 && tasit.patladi == 0; i++) oyun.Bekle(0.25f);
			Assert.Equal(101, tasit.patladi);
			Assert.True(GameObject.Find("patlama(Clone)") != null, "the explosion");
			Assert.Equal(0f, PlayerPrefs.GetFloat("gorevgemi1fiyatkabul"));

			oyun.Bekle(8);
			Assert.True(oyun.Gen.tasitObj == null, oyun.Durum());
			Assert.True(Vector2.Distance(new Vector2(park.x, park.z), new Vector2(tasit.transform.position.x, tasit.transform.position.z)) < 0.01f);
			Assert.Equal(0, UnityEngine.Debug.ExceptionCount);
		}
	}
}
