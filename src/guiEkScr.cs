/*
 * Renders its camera into a temporary full-screen RenderTexture during OnGUI and lets guiScr draw
 * the info panel named by islem. On Repaint, it reads a strip at the bottom of the screen into a
 * new Texture2D and stores it on guiScr. islemYap queues requests through a coroutine that waits
 * until islem is empty, so only one capture is pending at a time. A "para" request also chains a
 * "parasiyah" capture.
 */
using UnityEngine;
using System.Collections;

public class guiEkScr : MonoBehaviour
{
	private guiScr guiScrD;
	private Camera kam;

	public string islem = "";

	void Start()
	{
		guiScrD = GameObject.Find("GUIEkran").GetComponent<guiScr>();
		kam = GetComponent<Camera>();
	}

	void OnGUI()
	{
		if(islem!="")
		{
			GUI.skin = guiScrD.skin;
			// A fresh render target is built on every OnGUI call while islem is set, and it is
			// released at the end of the same call.
			RenderTexture renderText = new RenderTexture(Screen.width, Screen.height, 24, RenderTextureFormat.ARGB32);
			renderText.filterMode = FilterMode.Point;
			kam.targetTexture = renderText;
			kam.Render();
			RenderTexture.active = renderText;

			if(islem=="para")
			{
				guiScrD.bilgiEkranParaEK(false);
			}
			else if(islem=="parasiyah")
			{
				guiScrD.bilgiEkranParaEK(true);
			}
			else if(islem=="seviye")
			{
				guiScrD.bilgiEkranSeviyeEK();
			}
			else if(islem=="tasit")
			{
				guiScrD.bilgiEkranTasitEK();
			}
			else if(islem=="depo")
			{
				guiScrD.bilgiEkranDepoEK();
			}

			// OnGUI runs for several event types, and pixels are only read on Repaint. islem stays
			// set until then, so earlier events just repeat the drawing.
			if(Event.current.type.Equals(EventType.Repaint))
			{
				Rect ekrAlan = new Rect();
				if(islem=="para"||islem=="parasiyah")
				{
					ekrAlan = new Rect(guiScrD.ex(0.56f), guiScrD.ey(1f)-guiScrD.ex(0.055f), guiScrD.ex(0.44f), guiScrD.ex(0.055f));
				}
				else if(islem=="seviye")
				{
					ekrAlan = new Rect(0, guiScrD.ey(1f)-guiScrD.ex(0.055f), guiScrD.ex(0.24f), guiScrD.ex(0.055f));
				}
				else if(islem=="tasit")
				{
					ekrAlan = new Rect(guiScrD.ex(0.645f), guiScrD.ey(1f)-guiScrD.ex(0.055f), guiScrD.ex(0.35f), guiScrD.ex(0.055f));
				}
				else if(islem=="depo")
				{
					ekrAlan = new Rect(0, guiScrD.ey(1f)-guiScrD.ex(0.055f), guiScrD.ex(0.295f), guiScrD.ex(0.055f));
				}

				Texture2D ekrTex = new Texture2D((int)ekrAlan.width, (int)ekrAlan.height, TextureFormat.ARGB32, false);
				ekrTex.filterMode = FilterMode.Point;
				ekrTex.ReadPixels(ekrAlan, 0, 0);
				ekrTex.Apply();
				Color[] col = ekrTex.GetPixels();

				// Alpha above 0.6 becomes fully opaque, while lower alpha is kept, so faint edges
				// stay translucent.
				for(int i1=0;i1<col.Length;i1++)
				{
					if(col[i1].a > 0.6f)
					{
						col[i1].a = 1.0f;
					}
				}
				ekrTex.SetPixels(col);
				ekrTex.Apply();

				// Each capture replaces the previous texture, which is destroyed with it.
				if(islem=="para")
				{
					Destroy(guiScrD.bilgiEkranParaEKTex);
					guiScrD.bilgiEkranParaEKTex = ekrTex;
				}
				else if(islem=="parasiyah")
				{
					Destroy(guiScrD.bilgiEkranParaEKTexSiyah);
					guiScrD.bilgiEkranParaEKTexSiyah = ekrTex;
				}
				else if(islem=="seviye")
				{
					Destroy(guiScrD.bilgiEkranSeviyeEKTex);
					guiScrD.bilgiEkranSeviyeEKTex = ekrTex;
				}
				else if(islem=="tasit")
				{
					Destroy(guiScrD.bilgiEkranTasitEKTex);
					guiScrD.bilgiEkranTasitEKTex = ekrTex;
				}
				else if(islem=="depo")
				{
					Destroy(guiScrD.bilgiEkranDepoEKTex);
					guiScrD.bilgiEkranDepoEKTex = ekrTex;
				}
				// After "para", the next Repaint captures "parasiyah", so a single request yields
				// both textures.
				if(islem=="para")
				{
					islem="parasiyah";
				}
				else
				{
					islem = "";
				}
			}

			RenderTexture.active = null;
			kam.targetTexture = null;
			DestroyImmediate(renderText);
		}
	}

	public void islemYap(string g)
	{
		StartCoroutine(islemSira(g));
	}
	private IEnumerator islemSira(string g)
	{
		// Waiting coroutines resume one after another, so the first to find islem empty claims it
		// and the rest keep waiting.
		while (islem != "")
		{
			yield return null;
		}
		islem = g;
	}
}
