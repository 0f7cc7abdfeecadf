/*
 * Draws on-screen GUI (outlined text, steering and pedal joysticks, icons over world objects and
 * map regions) and turns mouse, touch or an emulated two-finger mode into normalized input.
 * mousePozYap fills mousePoz and mouse2Poz as screen fractions with y measured from the top, and
 * the other input methods read them. tasitMouseDelta and mouseDelta turn drags of mousePoz into
 * tmDeltaOran and mDeltaOran. When the joystick setting is nonzero, joistikEkran also writes
 * tmDeltaOran during Layout events. ex/ey and ax/ay convert between screen fractions and pixels
 * for all drawing, and zamanKalan formats countdowns through localized templates.
 */
using System;
using UnityEngine;

public partial class guiScr : MonoBehaviour
{
	/// <summary>
	/// Treats rect.x as the horizontal centre of the text when placing the inline icon. If
	/// cizgiRenk is not Yok, an outline is drawn under the text. The caller's GUI.color alpha is
	/// kept for both outline and text, and GUI.color is restored afterwards.
	/// </summary>
	private void yaz(string yazi, Rect rect, float b, YazRenk renk, YazRenk cizgiRenk, YazRenk golgeRenk, string icTexOnay, float icTexBoy)
	{
		// Font size scales linearly with b: b = 0.5 gives (int)27.5 = 27.
		GUI.skin.label.fontSize = (int)(55f * b);
		string gosterYazi = string.Empty;
		// A non-empty icTexOnay means the first '#' in yazi marks where the icon named icTexOnay
		// is drawn.
		if (icTexOnay != string.Empty)
		{
			string onYazi = string.Empty;
			// onYazi collects the characters up to and including the first '#', or the whole
			// string if there is none.
			for (int i = 0; i < yazi.Length; i++)
			{
				onYazi += yazi[i];
				if (yazi[i] == '#')
				{
					break;
				}
			}
			float isaretGen = GUI.skin.label.CalcSize(new GUIContent("#")).x;
			float onGen = GUI.skin.label.CalcSize(new GUIContent(onYazi)).x;
			float tamGen = GUI.skin.label.CalcSize(new GUIContent(yazi)).x;
			// Centre of the first '#' relative to centred text: with rect.x 500, tamGen 200, onGen
			// 80 and isaretGen 10, the icon x is 500 - 100 + 80 - 5 = 475.
			Vector2 iconPoz = new Vector2(rect.x - tamGen / 2f + onGen - isaretGen / 2f, rect.y);
			this.tex(TexTur.MerMin, icTexOnay, iconPoz.x, iconPoz.y, 0f, this.ey(icTexBoy));
			// Every '#', not only the first, is replaced by two spaces so the drawn text leaves a
			// gap where the icon sits.
			for (int j = 0; j < yazi.Length; j++)
			{
				if (yazi[j] == '#')
				{
					gosterYazi += "  ";
				}
				else
				{
					gosterYazi += yazi[j];
				}
			}
		}
		else
		{
			gosterYazi = yazi;
		}
		// Saved so its alpha can be applied to the outline and text colours and the colour
		// restored at the end.
		Color oncekiRenk = GUI.color;
		// The outline is eight copies of the text shifted 2 px in each of the eight compass
		// directions, drawn before the main label so the label covers their centre.
		if (cizgiRenk != YazRenk.Yok)
		{
			GUI.color = this.YRenk(cizgiRenk);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, oncekiRenk.a);
			GUI.Label(new Rect(rect.x + 2f, rect.y + 2f, rect.width, rect.height), gosterYazi);
			GUI.Label(new Rect(rect.x - 2f, rect.y - 2f, rect.width, rect.height), gosterYazi);
			GUI.Label(new Rect(rect.x + 2f, rect.y - 2f, rect.width, rect.height), gosterYazi);
			GUI.Label(new Rect(rect.x - 2f, rect.y + 2f, rect.width, rect.height), gosterYazi);
			GUI.Label(new Rect(rect.x, rect.y + 2f, rect.width, rect.height), gosterYazi);
			GUI.Label(new Rect(rect.x, rect.y - 2f, rect.width, rect.height), gosterYazi);
			GUI.Label(new Rect(rect.x + 2f, rect.y, rect.width, rect.height), gosterYazi);
			GUI.Label(new Rect(rect.x - 2f, rect.y, rect.width, rect.height), gosterYazi);
		}
		GUI.color = this.YRenk(renk);
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, oncekiRenk.a);
		GUI.Label(rect, gosterYazi);
		GUI.color = oncekiRenk;
	}

	/// <summary>
	/// Maps each listed YazRenk to a fixed RGB colour. Any value not listed, including Yok, falls
	/// back to white.
	/// </summary>
	private Color YRenk(YazRenk renk)
	{
		Color renkDeger = Color.white;
		if (renk == YazRenk.Beyaz)
		{
			renkDeger = Color.white;
		}
		else if (renk == YazRenk.Gri)
		{
			renkDeger = new Color(0.4117f, 0.4117f, 0.4117f);
		}
		else if (renk == YazRenk.GriMavi)
		{
			renkDeger = new Color(0.564705f, 0.666666f, 0.7333333f);
		}
		else if (renk == YazRenk.AcikGri)
		{
			renkDeger = new Color(0.88f, 0.88f, 0.88f);
		}
		else if (renk == YazRenk.Kirmizi)
		{
			renkDeger = new Color(0.7961f, 0.14117f, 0.14117f);
		}
		else if (renk == YazRenk.Yesil)
		{
			renkDeger = new Color(0.5294f, 0.6706f, 0.349f);
		}
		else if (renk == YazRenk.Sari)
		{
			renkDeger = new Color(0.9882352f, 0.91372f, 0.15294f);
		}
		else if (renk == YazRenk.KoyuSari)
		{
			renkDeger = new Color(0.86274f, 0.56078f, 0.0352f);
		}
		else if (renk == YazRenk.KoyuYesil)
		{
			renkDeger = new Color(0.2353f, 0.5254f, 0f, 1f);
		}
		else if (renk == YazRenk.KoyuMavi)
		{
			renkDeger = new Color(0f, 0.3647f, 0.7764f, 1f);
		}
		else if (renk == YazRenk.AnahtarKoyuMavi)
		{
			renkDeger = new Color(0.2627f, 0.572549f, 0.69019f, 1f);
		}
		else if (renk == YazRenk.AnahtarAcikMavi)
		{
			renkDeger = new Color(0.53725f, 0.84313f, 0.95294f, 1f);
		}
		else if (renk == YazRenk.SeviyeTuruncu)
		{
			renkDeger = new Color(0.9843f, 0.6039f, 0.03921f, 1f);
		}
		else if (renk == YazRenk.SeviyeSari)
		{
			renkDeger = new Color(1f, 0.9215f, 0.349f, 1f);
		}
		else if (renk == YazRenk.SeviyeKoyuTuruncu)
		{
			renkDeger = new Color(0.6784f, 0.3608f, 0.5372f, 1f);
		}
		return renkDeger;
	}

	/// <summary>
	/// On Android and iPhone the first touch is used, and anaMousePosition keeps its last value
	/// while no finger is down. Elsewhere the mouse position is used.
	/// </summary>
	private void mousePozYap()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0)
			{
				this.anaMousePosition = Input.GetTouch(0).position;
			}
		}
		else
		{
			this.anaMousePosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		}
		// E toggles emulated two-finger touch and resets both markers to fixed screen fractions
		// (0.7, 0.5) and (0.3, 0.5).
		if (Input.GetKeyUp(KeyCode.E))
		{
			this.sanalDokun = !this.sanalDokun;
			this.mousePoz = new Vector2(0.7f, 0.5f);
			this.mouse2Poz = new Vector2(0.3f, 0.5f);
		}
		if (this.sanalDokun)
		{
			// While the button is held, the pointer grabs whichever marker lies within 0.1
			// screen-fraction distance. mousePoz is checked first, so it wins if both are close.
			// The grabbed marker follows the pointer until release sets sanalDokunParmak back to
			// 0.
			if (Input.GetButton("Fire1"))
			{
				Vector2 dokunPoz;
				dokunPoz.x = this.anaMousePosition.x / Screen.width;
				// y is flipped so 0 is the top edge, matching GUI coordinates: on a 1000 px tall
				// screen, mouse y 250 becomes 0.75.
				dokunPoz.y = (Screen.height - this.anaMousePosition.y) / Screen.height;
				if (this.sanalDokunParmak == 0)
				{
					if (Vector2.Distance(this.mousePoz, dokunPoz) < 0.1f)
					{
						this.sanalDokunParmak = 1;
					}
					else if (Vector2.Distance(this.mouse2Poz, dokunPoz) < 0.1f)
					{
						this.sanalDokunParmak = 2;
					}
				}
				if (this.sanalDokunParmak == 1)
				{
					this.mousePoz = dokunPoz;
				}
				else if (this.sanalDokunParmak == 2)
				{
					this.mouse2Poz = dokunPoz;
				}
			}
			else
			{
				this.sanalDokunParmak = 0;
			}
		}
		else
		{
			this.mousePoz.x = this.anaMousePosition.x / Screen.width;
			this.mousePoz.y = (Screen.height - this.anaMousePosition.y) / Screen.height;
			// Without a second touch, mouse2Poz is zero. Other code treats Vector2.zero as "no
			// touch".
			if (Input.touchCount > 1)
			{
				this.mouse2Poz.x = Input.GetTouch(1).position.x / Screen.width;
				this.mouse2Poz.y = (Screen.height - Input.GetTouch(1).position.y) / Screen.height;
			}
			else
			{
				this.mouse2Poz = Vector2.zero;
			}
		}
	}

	/// <summary>
	/// Draws the two emulated-touch markers, filled when their sanalDokunTik flag is set. A click
	/// on a marker toggles its flag; ButonYap is called right after each marker is drawn.
	/// </summary>
	private void sanalDokunIslem()
	{
		if (this.sanalDokun)
		{
			if (this.sanalDokunTik[0])
			{
				this.tex(TexTur.MerMin, "gui/joistikust", this.ex(this.mousePoz.x), this.ey(this.mousePoz.y), this.ex(0.12f), this.ey(0.12f));
			}
			else
			{
				this.tex(TexTur.MerMin, "gui/joistikbos", this.ex(this.mousePoz.x), this.ey(this.mousePoz.y), this.ex(0.12f), this.ey(0.12f));
			}
			if (this.ButonYap())
			{
				// Turning marker 1 off also clears marker 2.
				if (this.sanalDokunTik[0])
				{
					this.sanalDokunTik[0] = false;
					this.sanalDokunTik[1] = false;
				}
				else
				{
					this.sanalDokunTik[0] = true;
				}
			}
			if (this.sanalDokunTik[1])
			{
				this.tex(TexTur.MerMin, "gui/joistikust", this.ex(this.mouse2Poz.x), this.ey(this.mouse2Poz.y), this.ex(0.12f), this.ey(0.12f));
			}
			else
			{
				this.tex(TexTur.MerMin, "gui/joistikbos", this.ex(this.mouse2Poz.x), this.ey(this.mouse2Poz.y), this.ex(0.12f), this.ey(0.12f));
			}
			if (this.ButonYap())
			{
				if (this.sanalDokunTik[1])
				{
					this.sanalDokunTik[1] = false;
				}
				else if (this.sanalDokunTik[0])
				{
					this.sanalDokunTik[1] = true;
				}
			}
		}
	}

	/// <summary>
	/// ex and ey turn a screen fraction into pixels; ax and ay are the inverse. On a 1920 px wide
	/// screen, ex(0.25) = 480 and ax(480) = 0.25.
	/// </summary>
	public float ex(float s)
	{
		return Screen.width * s;
	}

	public float ey(float s)
	{
		return Screen.height * s;
	}

	public float ax(float s)
	{
		return s / Screen.width;
	}

	public float ay(float s)
	{
		return s / Screen.height;
	}

	/// <summary>
	/// Returns the short screen side divided by each side. On 1920x1080 this gives (0.5625, 1), so
	/// a distance scaled by it spans the same pixel count along x as along y.
	/// </summary>
	private Vector2 eKucuk()
	{
		float kisaKenar = Mathf.Min(this.ex(1f), this.ey(1f));
		return new Vector2(kisaKenar / this.ex(1f), kisaKenar / this.ey(1f));
	}

	/// <summary>
	/// Long side divided by each side; on 1920x1080 this gives (1, 1.7778).
	/// </summary>
	private Vector2 eBuyuk()
	{
		float uzunKenar = Mathf.Max(this.ex(1f), this.ey(1f));
		return new Vector2(uzunKenar / this.ex(1f), uzunKenar / this.ey(1f));
	}

	/// <summary>
	/// Skipped while a panel or the map is open, while ButonKlit is set, or while iconTasitParkPoz
	/// is zero.
	/// </summary>
	private void joistikEkran()
	{
		if (!this.panelEkranOnay && this.iconTasitParkPoz != Vector3.zero && !this.genScrD.haritaAcDurum && !this.ButonKlit)
		{
			// Setting 0 is a floating stick: its base is drawn at the drag start tmDeltaBas and
			// its knob at the clamped drag tmDelta. No pedals are drawn in this mode. tmDeltaSinir
			// = 0.2 becomes the drag limit used by tasitMouseDelta.
			if (PlayerPrefs.GetInt("ayarjoistik") == 0)
			{
				if (this.tmDeltaBas != Vector2.zero)
				{
					this.tex(TexTur.MerMin, "gui/joistikalt", this.ex(this.tmDeltaBas.x), this.ey(this.tmDeltaBas.y), 0f, this.ey(0.5f));
					this.tex(TexTur.MerMin, "gui/joistikust", this.ex(this.tmDeltaBas.x + this.tmDelta.x), this.ey(this.tmDeltaBas.y + this.tmDelta.y), 0f, this.ey(0.15f));
					this.tmDeltaSinir = 0.2f;
				}
				return;
			}
			// Up to two touch points in GUI pixels with y from the top; Vector2.zero means no
			// touch. The emulated markers take precedence over real touches. On desktop, only the
			// held left button is used, read from Event.current.
			Vector2[] dokunuslar = new Vector2[2];
			if (this.sanalDokunTik[0] || this.sanalDokunTik[1])
			{
				if (this.sanalDokunTik[0])
				{
					dokunuslar[0] = new Vector2(this.ex(this.mousePoz.x), this.ey(this.mousePoz.y));
				}
				if (this.sanalDokunTik[1])
				{
					dokunuslar[1] = new Vector2(this.ex(this.mouse2Poz.x), this.ey(this.mouse2Poz.y));
				}
			}
			else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				for (int i = 0; i < 2; i++)
				{
					if (i < Input.touchCount)
					{
						dokunuslar[i] = new Vector2(Input.GetTouch(i).position.x, Screen.height - Input.GetTouch(i).position.y);
					}
					else
					{
						dokunuslar[i] = Vector2.zero;
					}
				}
			}
			else if (Input.GetButton("Fire1"))
			{
				dokunuslar[0] = Event.current.mousePosition;
			}
			// The steering bar is centred at 0.25 of the width and 0.8 of the height.
			this.tex(TexTur.MerMin, "gui/joistikalt2_yan", this.ex(0.25f), this.ey(0.8f), this.ey(0.6f), 0f);
			this.tex("gui/saydam", this.ex(0.25f) - this.ex(0.25f), this.ey(0.6f), this.ex(0.5f), this.ey(0.41f), ScaleMode.StretchToFill);
			// Steering is recomputed only on Layout events, so later events in the same frame
			// reuse the value. If several touches pass the onRect test, the last one wins.
			if (Event.current.type.Equals(EventType.Layout))
			{
				float dokunX = 0f;
				for (int j = 0; j < dokunuslar.Length; j++)
				{
					if (this.onRect.Contains(dokunuslar[j]) && dokunuslar[j] != Vector2.zero)
					{
						dokunX = dokunuslar[j].x;
					}
				}
				if (dokunX != 0f)
				{
					// Offset from the bar centre in screen-height units, clamped to ±0.3 and
					// scaled to ±1. On 1920x1080, a touch at x = 600 gives 0.5556 - 0.4444 =
					// 0.111, and 0.111 / 0.3 = 0.37.
					this.tmDeltaOran.x = Mathf.Clamp(this.ay(dokunX) - this.ay(this.ex(0.25f)), -0.3f, 0.3f) / 0.3f;
				}
				else
				{
					this.tmDeltaOran.x = 0f;
				}
			}
			// The knob is placed at the bar centre plus tmDeltaOran.x × 0.3 of the height,
			// matching the clamp range above.
			this.tex(TexTur.MerMin, "gui/joistikust2_yan", this.ex(0.25f) + this.ey(this.tmDeltaOran.x * 0.3f), this.ey(0.8f), 0f, this.ey(0.15f));
			// Each pedal ripple value climbs back to 1 at 2 per second, so it takes 0.5 s. A press
			// resets it to 0, and the ripple grows to 0.7 of the height while its alpha falls as 1
			// - value.
			this.joistikGazBas = Mathf.MoveTowards(this.joistikGazBas, 1f, Time.deltaTime * 2f);
			this.joistikFrenBas = Mathf.MoveTowards(this.joistikFrenBas, 1f, Time.deltaTime * 2f);
			GUI.color = new Color(1f, 1f, 1f, 1f - this.joistikGazBas);
			this.tex(TexTur.MerMin, "gui/joistikbos", this.ex(0.87f), this.ey(0.67f), 0f, this.ey(this.joistikGazBas * 0.7f));
			GUI.color = new Color(1f, 1f, 1f, 1f);
			GUI.color = new Color(1f, 1f, 1f, 1f - this.joistikFrenBas);
			this.tex(TexTur.MerMin, "gui/joistikbos", this.ex(0.68f), this.ey(0.83f), 0f, this.ey(this.joistikFrenBas * 0.7f));
			GUI.color = new Color(1f, 1f, 1f, 1f);
			this.tex(TexTur.MerMin, "gui/joistikust2_gaz", this.ex(0.87f), this.ey(0.67f), 0f, this.ey(0.22f));
			this.tex(TexTur.MerMin, "gui/joistikust2_fren", this.ex(0.68f), this.ey(0.83f), 0f, this.ey(0.2f));
			this.tex(TexTur.MerMin, "gui/saydam", this.ex(0.87f), this.ey(0.67f), 0f, this.ex(0.19f));
			// Each rectKontrol call comes right after a tex call over that pedal's area and tests
			// the touches against onRect at that point.
			bool gazBasili = this.rectKontrol(dokunuslar);
			this.tex(TexTur.MerMin, "gui/saydam", this.ex(0.68f), this.ey(0.83f), 0f, this.ex(0.19f));
			bool frenBasili = this.rectKontrol(dokunuslar);
			if (Event.current.type.Equals(EventType.Layout))
			{
				// Gas sets y to -1 and brake sets it to +1. If both are pressed, brake wins
				// because it is assigned later. With neither, y is 0. A fresh Fire1 press restarts
				// that pedal's ripple.
				if (gazBasili)
				{
					this.tmDeltaOran.y = -1f;
					if (Input.GetButtonDown("Fire1"))
					{
						this.joistikGazBas = 0f;
					}
				}
				if (frenBasili)
				{
					this.tmDeltaOran.y = 1f;
					if (Input.GetButtonDown("Fire1"))
					{
						this.joistikFrenBas = 0f;
					}
				}
				if (!gazBasili && !frenBasili)
				{
					this.tmDeltaOran.y = 0f;
				}
			}
		}
	}

	/// <summary>
	/// Returns true if any non-zero point lies in onRect. Zero points count as absent, so an
	/// all-zero or empty array gives false.
	/// </summary>
	private bool rectKontrol(Vector2[] v)
	{
		bool icinde = false;
		for (int i = 0; i < v.Length; i++)
		{
			if (this.onRect.Contains(v[i]) && v[i] != Vector2.zero)
			{
				icinde = true;
			}
		}
		return icinde;
	}

	/// <summary>
	/// In setting 0, drag from the press point is clamped per axis. LookRotation of the pixel drag
	/// yields its yaw, and sin/cos of that yaw split tmDeltaSinir between x and y. Keyboard or
	/// gamepad axes override either component when nonzero.
	/// </summary>
	private void tasitMouseDelta()
	{
		Quaternion surukYon = default(Quaternion);
		if (PlayerPrefs.GetInt("ayarjoistik") == 0)
		{
			if (Input.GetButtonDown("Fire1"))
			{
				this.tmDeltaBas = this.mousePoz;
			}
			if (Input.GetButton("Fire1"))
			{
				this.tmDelta = this.mousePoz - this.tmDeltaBas;
				if (this.tmDelta != Vector2.zero)
				{
					surukYon = Quaternion.LookRotation(new Vector3(this.tmDelta.x * Screen.width, 0f, this.tmDelta.y * Screen.height));
				}
				// Example on 1920x1080 with tmDeltaSinir 0.2: a pure horizontal drag has yaw 90,
				// so sinirX = 0.2 × 0.5625 = 0.1125 of the width (216 px) and sinirY = 0. A full
				// drag then gives tmDeltaOran.x = 0.1125 / 0.5625 / 0.2 = 1.
				float sinirX = Mathf.Abs(Mathf.Sin(surukYon.eulerAngles.y * Mathf.Deg2Rad) * this.tmDeltaSinir * this.eKucuk().x);
				float sinirY = Mathf.Abs(Mathf.Cos(surukYon.eulerAngles.y * Mathf.Deg2Rad) * this.tmDeltaSinir * this.eKucuk().y);
				this.tmDelta = new Vector2(Mathf.Clamp(this.tmDelta.x, -sinirX, sinirX), Mathf.Clamp(this.tmDelta.y, -sinirY, sinirY));
				this.tmDeltaOran = new Vector2(this.tmDelta.x / this.eKucuk().x / this.tmDeltaSinir, this.tmDelta.y / this.eKucuk().y / this.tmDeltaSinir);
				// Covers 0/0, as happens while tmDeltaSinir is still 0 and both clamps collapse to
				// zero.
				if (float.IsNaN(this.tmDeltaOran.x))
				{
					this.tmDeltaOran.x = 0f;
				}
				if (float.IsNaN(this.tmDeltaOran.y))
				{
					this.tmDeltaOran.y = 0f;
				}
			}
			else
			{
				this.tmDeltaBas = Vector2.zero;
				this.tmDelta = Vector2.zero;
				this.tmDeltaOran = Vector2.zero;
			}
		}
		else if (!Input.GetButton("Fire1"))
		{
			this.tmDeltaOran = Vector2.zero;
		}
		if (Input.GetAxis("Horizontal") != 0f)
		{
			this.tmDeltaOran.x = Input.GetAxis("Horizontal");
		}
		if (Input.GetAxis("Vertical") != 0f)
		{
			// Negated so pushing up gives -1, the same sign the gas pedal uses.
			this.tmDeltaOran.y = -Input.GetAxis("Vertical");
		}
	}

	/// <summary>
	/// Raw drag offset in screen fractions from the press point, unclamped. It is zero whenever the
	/// button is up.
	/// </summary>
	private void mouseDelta()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			this.mDeltaBas = this.mousePoz;
		}
		if (Input.GetButton("Fire1"))
		{
			this.mDeltaOran = this.mousePoz - this.mDeltaBas;
			return;
		}
		this.mDeltaBas = Vector2.zero;
		this.mDeltaOran = Vector2.zero;
	}

	/// <summary>
	/// Shows at most the two largest units of the time left, dropping the smaller one when it is
	/// zero. For example, 1 day 0 h 30 min uses the day-only template with 1, and 90 s uses the
	/// minutes-and-seconds template with 1 and 30. Under one second, or a time already past, gives
	/// an empty string.
	/// </summary>
	private string zamanKalan(DateTime zaman)
	{
		// Subtracting a negative 1 ms from now adds one millisecond to the remaining span.
		TimeSpan kalan = zaman - DateTime.Now.AddSeconds(-0.001);
		string kalanYazi = string.Empty;
		if (kalan.TotalDays >= 1.0)
		{
			if (kalan.Hours > 0)
			{
				// Templates come from dil.m under the selected language prefix secDil plus a unit
				// suffix.
				kalanYazi = string.Format(this.dil.m[this.secDil + "_zaman_gun_saat"], kalan.Days, kalan.Hours);
			}
			else
			{
				kalanYazi = string.Format(this.dil.m[this.secDil + "_zaman_gun"], kalan.Days);
			}
		}
		else if (kalan.TotalHours >= 1.0)
		{
			if (kalan.Minutes > 0)
			{
				kalanYazi = string.Format(this.dil.m[this.secDil + "_zaman_saat_dakika"], kalan.Hours, kalan.Minutes);
			}
			else
			{
				kalanYazi = string.Format(this.dil.m[this.secDil + "_zaman_saat"], kalan.Hours);
			}
		}
		else if (kalan.TotalMinutes >= 1.0)
		{
			if (kalan.Seconds > 0)
			{
				kalanYazi = string.Format(this.dil.m[this.secDil + "_zaman_dakika_saniye"], kalan.Minutes, kalan.Seconds);
			}
			else
			{
				kalanYazi = string.Format(this.dil.m[this.secDil + "_zaman_dakika"], kalan.Minutes);
			}
		}
		else if (kalan.TotalSeconds >= 1.0)
		{
			kalanYazi = string.Format(this.dil.m[this.secDil + "_zaman_saniye"], kalan.Seconds);
		}
		return kalanYazi;
	}

	private void iconEkran()
	{
		// Nothing is drawn while a mini panel is active.
		if (this.miniPanelIslem == string.Empty)
		{
			Vector3 ekranPoz;
			// With both map states closed, vehicle icons, character icons and the repair and key
			// pickups are drawn.
			if (!this.genScrD.haritaAcDurum && !this.genScrD.haritaAcDurumTam)
			{
				this.iconEkranTasitlar();
				if (this.iconEkranAnaOnay)
				{
					this.iconSimge(this.soforObje, "sofor");
					this.iconSimge(this.pilotObje, "pilot");
					this.iconSimge(this.kaptanObje, "kaptan");
					this.iconSimge(this.tasiyiciObje, "tasiyici");
					this.iconSimge(this.sismanustaObje, "sismanusta");
					this.iconSimge(this.muhasebeciObje, "muhasebeci");
					this.iconSimge(this.depocuObje, "depocu");
				}
				if (this.tamirObjeOtomobil != null && PlayerPrefs.GetString("tamirobjebulunan") != string.Empty)
				{
					// WorldToScreenPoint measures y from the bottom, so Screen.height - y converts
					// it to GUI space. The icon is then lifted 0.07–0.08 of the screen height
					// above the object.
					ekranPoz = Camera.main.WorldToScreenPoint(this.tamirObjeOtomobil.position + new Vector3(0f, 0.08f, 0f));
					this.tex(TexTur.MerMin, "gui/iconlar/bosicon", ekranPoz.x, this.ey(this.ay(Screen.height - ekranPoz.y) - 0.07f), this.ey(0.12f), this.ey(0.12f));
					this.tex(TexTur.MerMin, "gui/ticaretobje/tamir" + PlayerPrefs.GetString("tamirobjebulunan"), ekranPoz.x, this.ey(this.ay(Screen.height - ekranPoz.y) - 0.08f), this.ey(0.12f), this.ey(0.12f));
					if (this.ButonYap())
					{
						this.genScrD.tikSesIslem();
						// The stored repair object is cleared only if it fit into storage;
						// otherwise a storage-full message is set and the icon stays.
						if (this.ticaretDepoEkle("tamir" + PlayerPrefs.GetString("tamirobjebulunan")))
						{
							base.StartCoroutine(this.ozelKazancIslem(1, new Vector2(this.ax(ekranPoz.x), this.ay(Screen.height - ekranPoz.y) - 0.08f), "gui/ticaretobje/tamir" + PlayerPrefs.GetString("tamirobjebulunan"), 0f));
							PlayerPrefs.SetString("tamirobjebulunan", string.Empty);
						}
						else
						{
							this.mesajEkranMesaj = this.dil.m[this.secDil + "_depo_dolu"];
							this.mesajEkranOran = 1.4f;
							this.mesajEkranPoz = new Vector2(this.ex(0.5f), this.ex(0.055f));
						}
					}
				}
				if (this.anahtarObjeOtomobil != null && PlayerPrefs.GetInt("anahtarobjebulunan") != 0)
				{
					ekranPoz = Camera.main.WorldToScreenPoint(this.anahtarObjeOtomobil.position + new Vector3(0f, 0.08f, 0f));
					this.tex(TexTur.MerMin, "gui/iconlar/bosicon", ekranPoz.x, this.ey(this.ay(Screen.height - ekranPoz.y) - 0.07f), this.ey(0.12f), this.ey(0.12f));
					this.tex(TexTur.MerMin, "gui/iconlar/ana_anahtar", ekranPoz.x, this.ey(this.ay(Screen.height - ekranPoz.y) - 0.08f), this.ey(0.12f), this.ey(0.12f));
					if (this.ButonYap())
					{
						this.genScrD.tikSesIslem();
						// Collecting the key always clears its stored flag.
						base.StartCoroutine(this.anahtarIslem(1, new Vector2(this.ax(ekranPoz.x), this.ay(Screen.height - ekranPoz.y) - 0.08f)));
						PlayerPrefs.SetInt("anahtarobjebulunan", 0);
					}
				}
			}
			if (this.iconYonOnay && !this.iconEkranAnaOnay && this.iconTasitParkPoz != Vector3.zero)
			{
				// Drawn half transparent when the vehicle is within 0.3 units of the parking spot
				// and the map is closed. Parking by click needs the same conditions.
				if (this.genScrD.tasitObj != null && Vector3.Distance(this.genScrD.tasitObj.position, this.iconTasitParkPoz) < 0.3f && !this.genScrD.haritaAcDurum)
				{
					GUI.color = new Color(1f, 1f, 1f, 0.5f);
				}
				this.iconYonlu(this.iconTasitParkPoz + new Vector3(0f, 0.08f, 0f), "iconlar/uyari_park");
				GUI.color = new Color(1f, 1f, 1f, 1f);
				if (this.ButonYap() && !this.genScrD.haritaAcDurum && Vector3.Distance(this.genScrD.tasitObj.position, this.iconTasitParkPoz) < 0.3f)
				{
					this.genScrD.tikSesIslem();
					this.tasitParket();
				}
				if (this.ticaretOyunu)
				{
					// Trade icons cover regions 1 to bolgeAlinan. Each object's position is looked
					// up by the current vehicle's index from tasitSayiCevir.
					for (int i = 1; i <= this.bolgeAlinan; i++)
					{
						foreach (string obje in this.ticaretObjeBolgeler[i])
						{
							int tasitSira = this.tasitSayiCevir(this.tasitGosterAd);
							if (ticaretObjeler[obje][tasitSira] != Vector3.zero)
							{
								if (this.genScrD.tasitObj != null && Vector3.Distance(this.genScrD.tasitObj.position, ticaretObjeler[obje][tasitSira]) < 0.3f && !this.genScrD.haritaAcDurum)
								{
									GUI.color = new Color(1f, 1f, 1f, 0.5f);
								}
								if (this.secilenTicaretObje == obje)
								{
									this.iconYonlu(ticaretObjeler[obje][tasitSira], "iconlar/bosicon_duz_yesil", "ticaretobje/" + obje);
								}
								else
								{
									ekranPoz = Camera.main.WorldToScreenPoint(ticaretObjeler[obje][tasitSira] + new Vector3(0f, 0.08f, 0f));
									this.tex(TexTur.MerMin, "gui/iconlar/bosicon", ekranPoz.x, this.ey(this.ay(Screen.height - ekranPoz.y) - 0.07f), this.ey(0.12f), this.ey(0.12f));
									this.tex(TexTur.MerMin, "gui/ticaretobje/" + obje, ekranPoz.x, this.ey(this.ay(Screen.height - ekranPoz.y) - 0.08f), this.ey(0.12f), this.ey(0.12f));
								}
								if (this.ButonYap())
								{
									// On the map a click toggles the selected trade object. Off
									// the map it opens the trade screen only within 0.3 units.
									if (this.genScrD.haritaAcDurum)
									{
										this.genScrD.tikSesIslem();
										if (this.secilenTicaretObje == obje)
										{
											this.secilenTicaretObje = string.Empty;
										}
										else
										{
											this.secilenTicaretObje = obje;
										}
									}
									else if (Vector3.Distance(this.genScrD.tasitObj.position, ticaretObjeler[obje][tasitSira]) < 0.3f)
									{
										this.ticaretTasitEkranYap(obje);
									}
								}
								GUI.color = new Color(1f, 1f, 1f, 1f);
							}
						}
					}
				}
				else if ((Vector3)this.gorevGet(this.tasitGosterAd + this.tasitGosterSay, "bitirpoz") == Vector3.zero)
				{
					this.iconYonlu((Vector3)this.gorevGet(this.tasitGosterAd + this.tasitGosterSay, "poz"), "iconlar/kargo_" + this.gorevGet(this.tasitGosterAd + this.tasitGosterSay, "icon").ToString());
					if (this.ButonYap() && !this.genScrD.haritaAcDurum && Vector3.Distance(this.genScrD.tasitObj.position, (Vector3)this.gorevGet(this.tasitGosterAd + this.tasitGosterSay, "poz")) < 1f)
					{
					}
				}
				else
				{
					this.iconYonlu((Vector3)this.gorevGet(this.tasitGosterAd + this.tasitGosterSay, "bitirpoz"), "iconlar/kargo_" + this.gorevGet(this.tasitGosterAd + this.tasitGosterSay, "icon").ToString(), "iconlar/birak");
					if (this.ButonYap() && !this.genScrD.haritaAcDurum && Vector3.Distance(this.genScrD.tasitObj.position, (Vector3)this.gorevGet(this.tasitGosterAd + this.tasitGosterSay, "bitirpoz")) < 1f)
					{
					}
				}
				if (this.genScrD.haritaAcDurum)
				{
					ekranPoz = Camera.main.WorldToScreenPoint(this.tasitObjeler[this.tasitGosterAd + this.tasitGosterSay].position);
					// The vehicle arrow is rotated by the body's yaw around its screen point. The
					// matrix is then reset so later drawing is not rotated.
					GUIUtility.RotateAroundPivot(this.genScrD.tasitScrD.anaBody.eulerAngles.y, new Vector3(ekranPoz.x, Screen.height - ekranPoz.y));
					this.tex(TexTur.MerMin, "gui/tasityon", ekranPoz.x, Screen.height - ekranPoz.y, this.ey(0.09f), this.ey(0.06f));
					GUI.matrix = Matrix4x4.identity;
					// Only locked regions among 1 to 6 (j > bolgeAlinan) get a marker. Clicking
					// one opens the region warning panel through the muhasebeci panel and stores j
					// in bolgeGosterSay.
					for (int j = 1; j < 7; j++)
					{
						if (j > this.bolgeAlinan)
						{
							ekranPoz = Camera.main.WorldToScreenPoint(this.bolgeIconPozlar[j - 1] + new Vector3(0f, 0.08f, 0f));
							this.tex(TexTur.MerMin, "gui/iconlar/bosicon_duz", ekranPoz.x, this.ey(this.ay(Screen.height - ekranPoz.y)), 0f, this.ey(0.08f));
							this.tex(TexTur.MerMin, "gui/Bolgeler/b" + j, ekranPoz.x, this.ey(this.ay(Screen.height - ekranPoz.y) - 0.07f), 0f, this.ey(0.13f));
							if (this.ButonYap() && this.altButonHarita == string.Empty)
							{
								this.genScrD.tikSesIslem();
								this.panelEkranOnay = true;
								this.panelIslem = "muhasebeci";
								this.icerikEkranOnay = true;
								this.icerikEkranIslem = "uyariPanel";
								this.panelUyari = true;
								this.panelUyariIslem = "bolge";
								this.bolgeGosterSay = j;
								this.genScrD.kamDurumKlit = true;
								this.iconYonOnay = false;
								this.bilgiEkranIslem = string.Empty;
							}
							// The money icon marks the next region once seviye reaches
							// bolgeSeviye[j - 2]; every other locked region shows the lock icon.
							if (j == this.bolgeAlinan + 1 && this.seviye >= this.bolgeSeviye[j - 2])
							{
								this.tex(TexTur.MerMin, "gui/iconlar/ana_para", ekranPoz.x, this.ey(this.ay(Screen.height - ekranPoz.y) + 0.01f), 0f, this.ey(0.07f));
							}
							else
							{
								this.tex(TexTur.MerMin, "gui/iconlar/ana_klit", ekranPoz.x, this.ey(this.ay(Screen.height - ekranPoz.y) + 0.01f), 0f, this.ey(0.07f));
							}
						}
					}
				}
			}
		}
	}
}
