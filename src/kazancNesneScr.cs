using System;
using UnityEngine;

/// <summary>
/// Flies a collected icon along a bezier from basPoz to its counter. On arrival it adds degerArtisi
/// once and destroys itself.
/// </summary>
public class kazancNesneScr : MonoBehaviour
{
	genScr genScrD;
	guiScr guiScrD;
	public string nesneTur = string.Empty;
	public int degerArtisi = 1;
	public Vector2 basPoz = new Vector2(0.5f, 0.5f);
	public int asama;
	float bez = 0f, boy;
	float isikDon;

	void Start()
	{
		asama = 0;
		genScrD = GameObject.Find("kameraMerkez").GetComponent<genScr>();
		guiScrD = GameObject.Find("GUIEkran").GetComponent<guiScr>();
	}

	void Update()
	{
		// Setting asama back to 0 restarts the flight.
		if (asama == 0)
		{
			asama = 1;
			bez = 0f;
			boy = 0.05f;
			isikDon = UnityEngine.Random.Range(0, 360);
		}
	}

	void OnGUI()
	{
		GUI.skin = guiScrD.skin;
		GUI.depth = -1000;

		string iconStr = string.Empty;
		Vector2 hedef = Vector2.zero;
		if (nesneTur == "para")
		{
			hedef = guiScrD.bilgiEkranParaPoz;
			iconStr = "gui/iconlar/ana_para";
		}
		else if (nesneTur == "anahtar")
		{
			hedef = guiScrD.bilgiEkranAnahtarPoz;
			iconStr = "gui/iconlar/ana_anahtar";
		}
		else if (nesneTur == "yildiz")
		{
			hedef = guiScrD.bilgiEkranSeviyePoz;
			iconStr = "gui/iconlar/ana_yildizmavi";
		}
		else
		{
			hedef.x = 0.5f;
			hedef.y = 0.0f;
			// Other types use nesneTur as the icon path, fly to top centre and add nothing.
			iconStr = nesneTur;
		}

		if (iconStr != string.Empty)
		{
			// The control point mirrors the target, e.g. (0.9, 0.1) gives (0.1, 0.9). A frame
			// with no input has two OnGUI passes (Layout and Repaint); the flight moves on in the
			// Repaint pass alone, by both passes' share, so input events do not speed it. bez
			// gains 0.5 per second and passes 0.92 after about 1.8 s, before the paying
			// coroutine adds and saves the rest 2.3 s after the last icon starts.
			float kare = Event.current.type == EventType.Repaint ? Time.deltaTime * 2f : 0f;
			Vector2 bezPoz = genScrD.bezier(bez, basPoz, (new Vector2(1, 1) - hedef), hedef, hedef);
			bez = Mathf.MoveTowards(bez, 1, kare / 4f);
			if (asama == 1)
			{
				boy = Mathf.Lerp(boy, 0.15f, kare * 2);
				if (boy > 0.145f)
				{
					asama = 2;
				}
			}
			else if (asama == 2)
			{
				boy = Mathf.Lerp(boy, 0.08f, kare);
				if (bez > 0.92f)
				{
					asama = 3;
					if (nesneTur == "para")
					{
						guiScrD.bilgiEkranParaHareket = 2f;
						guiScrD.para += degerArtisi;
					}
					else if (nesneTur == "anahtar")
					{
						guiScrD.bilgiEkranAnahtarHareket = 2f;
						guiScrD.anahtar += degerArtisi;
					}
					else if (nesneTur == "yildiz")
					{
						guiScrD.bilgiEkranSeviyeHareket = 2f;
						guiScrD.seviyeOran += degerArtisi;
						guiScrD.seviyeDenet();
					}
					Destroy(gameObject);
				}
			}
			else if (asama == 3)
			{
				// OnGUI can run several times before Destroy takes effect, so later calls draw
				// invisibly instead of adding the value again.
				GUI.color = new Color(1, 1, 1, 0f);
			}
			isikDon += kare * 30f;
			guiScrD.kazancNesneCiz(bezPoz.x, bezPoz.y, boy, isikDon, iconStr);
		}
	}
}
