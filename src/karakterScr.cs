/*
 * Drives a character in one of two modes, chosen by whether voltaPoz[0] is zero. At zero it stands
 * still. It blinks by swapping the head texture and cycles idle gestures, unless tasiyiciBaslat
 * has started a carrying shuttle or sadeAnimasyon names a clip to hold. Otherwise it patrols
 * between voltaPoz[0] and voltaPoz[1], stopping at random to face durYon and gesture.
 * animasyonOyna records the current state name in karakterDurum, and bekleme counts frames since
 * the last state change to space out random picks.
 */
using System;
using UnityEngine;

public class karakterScr : MonoBehaviour
{

	/// <summary>
	/// Suffix added to every clip played through animasyonOyna, so "yuru" with the default 1 plays
	/// the clip "yuru1".
	/// </summary>
	public int kVcutSay = 1;
	public Vector3[] voltaPoz = new Vector3[2];
	public Vector3 durYon;
	string karakterDurum = "yuru";
	int vpozsay;
	int bekleme = 0;
	string oncekiDurAnimasyon;
	Quaternion donLerp;
	Renderer kafaRender;
	int gozKapatSay = 0;
	int gozKapatRandom = 1;
	public string sadeAnimasyon = string.Empty;
	Texture gozAcTex;

	Texture gozKapatTex;

	bool gozKapali = false, tasiyiciOnay = false;
	Vector3 tasiyiciKargoPoz, tasiyiciTasitPoz;
	bool tasiyiciYukle;
	public Transform tasiyiciKargoObj;
	void Start()
	{
		// Int Range excludes its upper bound, so the first target is 0 or 1.
		vpozsay = UnityEngine.Random.Range(0, 2);
		if (voltaPoz[0] == Vector3.zero)
		{
			animasyonOyna("elsalla");
			// The head renderer is looked up only in standing mode, the only mode that blinks.
			kafaRender = transform.Find(name + "_kafa").GetComponent<Renderer>();
			gozAcTex = kafaRender.material.mainTexture;
			gozKapatTex = Resources.Load("Karakterler/" + gozAcTex.name + "_gKapat") as Texture;
		}
		else
		{
			donLerp = Quaternion.LookRotation(voltaPoz[vpozsay] - transform.position);
			animasyonOyna("yuru", 0.5f);
		}
	}

	void Update()
	{
		if (voltaPoz[0] == Vector3.zero)
		{
			if (sadeAnimasyon == string.Empty)
			{
				if (tasiyiciOnay)
				{
					tasiyiciAnimasyon();
				}
				else
				{
					// Blinking counts frames. After closing, gozKapatRandom 1 keeps the closed
					// texture for two frames. After opening, 1 to 49 keeps it open for 2 to 50
					// frames.
					if (gozKapatSay > gozKapatRandom)
					{
						if (gozKapali)
						{
							kafaRender.material.mainTexture = gozAcTex;
							gozKapatRandom = UnityEngine.Random.Range(1, 50);
							gozKapali = false;
						}
						else
						{
							kafaRender.material.mainTexture = gozKapatTex;
							gozKapatRandom = 1;
							gozKapali = true;
						}
						gozKapatSay = 0;
					}
					gozKapatSay++;
					durAnimasyon();
				}
			}
			else
			{
				// The clip name is used as given, with no kVcutSay suffix, and replays every frame
				// while set.
				GetComponent<Animation>().Play(sadeAnimasyon);
			}
		}
		else
		{
			voltaIslem();
		}
	}

	void voltaIslem()
	{
		if (karakterDurum == "yuru")
		{
			if (Vector3.Distance(transform.position, voltaPoz[vpozsay]) > 0.1f)
			{
				// Steps 0.002 along local forward each frame, so speed follows frame rate, and the
				// yaw easing below bends the path toward the target.
				transform.position += transform.TransformDirection(0, 0, 0.002f);
				// True about once per 100 frames, and only after more than 100 frames since the
				// last stop.
				if (UnityEngine.Random.Range(0, 100) == 1 && bekleme > 100)
				{
					animasyonOyna("dur");
					donLerp = Quaternion.Euler(durYon);
					bekleme = 0;
				}
			}
			else
			{
				vYonDegis();
			}
			bekleme += 1;
		}
		else
		{
			durAnimasyon();
		}
		// Only yaw eases toward donLerp, the short way round. Pitch and roll are kept.
		transform.eulerAngles =
			new Vector3(transform.eulerAngles.x,
				Mathf.LerpAngle(transform.eulerAngles.y, donLerp.eulerAngles.y, Time.deltaTime * 2f), transform.eulerAngles.z);
	}

	void durAnimasyon()
	{
		if (karakterDurum == "dur")
		{
			int islemsay = UnityEngine.Random.Range(0, 100);
			// After more than 50 frames in dur it rolls 0–99: 0–9 bak, 10–29 yerebak, 30–49
			// elsalla, 50–69 elsalla when standing or walk on when patrolling. Rolls of 70–99
			// leave bekleme unreset, so it rolls again next frame.
			if (bekleme > 50)
			{
				if (islemsay < 10)
					animasyonOyna("bak");
				else if (islemsay < 30)
					animasyonOyna("yerebak");
				else if (islemsay < 50)
					animasyonOyna("elsalla");
				else if (islemsay < 70)
				{
					if (voltaPoz[0] == Vector3.zero)
						animasyonOyna("elsalla");
					else
					{
						animasyonOyna("yuru", 0.5f);
						donLerp = Quaternion.LookRotation(voltaPoz[vpozsay] - transform.position);
					}
				}

				if (islemsay < 70)
				{
					bekleme = 0;
				}
			}
		}
		else if (karakterDurum == "bak"
				&& !GetComponent<Animation>().IsPlaying("bak" + kVcutSay))
		{
			animasyonOyna("dur");
			oncekiDurAnimasyon = "bak";
			bekleme = 0;
		}
		else if (karakterDurum == "yerebak"
				&& !GetComponent<Animation>().IsPlaying("yerebak" + kVcutSay))
		{
			animasyonOyna("dur");
			oncekiDurAnimasyon = "yerebak";
			bekleme = 0;
		}
		else if (karakterDurum == "elsalla"
				&& !GetComponent<Animation>().IsPlaying("elsalla" + kVcutSay))
		{
			animasyonOyna("dur");
			oncekiDurAnimasyon = "elsalla";
			bekleme = 0;
		}

		// A gesture equal to the last finished one is cancelled in the same call that picked it,
		// so no gesture follows itself. oncekiDurAnimasyon keeps its value until a different
		// gesture finishes.
		if ((karakterDurum == "bak" && oncekiDurAnimasyon == "bak")
				|| (karakterDurum == "yerebak" && oncekiDurAnimasyon == "yerebak")
				|| (karakterDurum == "elsalla" && oncekiDurAnimasyon == "elsalla"))
		{
			animasyonOyna("dur");
			bekleme = 0;
		}
		bekleme += 1;
	}

	/// <summary>
	/// The position is not snapped to the point just reached. Only the target and the yaw goal
	/// change.
	/// </summary>
	void vYonDegis()
	{
		vpozsay = vpozSayTers(vpozsay);
		donLerp = Quaternion.LookRotation(voltaPoz[vpozsay] - transform.position);
	}

	int vpozSayTers(int say)
	{
		if (say == 0)
			return 1;
		else
			return 0;
	}

	/// <summary>
	/// Heads for the cargo point with kargoObj shown. Within 0.01 it turns toward the vehicle point
	/// with kargoObj hidden. Positions and the turn are parent-local, and the zero check keeps
	/// LookRotation off a zero vector.
	/// </summary>
	void tasiyiciAnimasyon()
	{
		if (tasiyiciYukle)
		{
			if (tasiyiciTasitPoz - transform.localPosition != Vector3.zero)
				transform.localRotation =
					Quaternion.Lerp(transform.localRotation,
						Quaternion.LookRotation(tasiyiciTasitPoz - transform.localPosition), (Time.deltaTime * 4));
			// MoveTowards caps the step at half a unit per second in parent space.
			transform.localPosition = Vector3.MoveTowards(transform.localPosition, tasiyiciTasitPoz, Time.deltaTime / 2f);
			// Reaching the vehicle point flips back to the cargo leg, so the carrier shuttles
			// until tasiyiciBitir clears tasiyiciOnay.
			if (Vector3.Distance(transform.localPosition, tasiyiciTasitPoz) < 0.01f)
				tasiyiciYukle = false;
			animasyonOyna("yuru", 0.5f);
			tasiyiciKargoObj.gameObject.SetActive(false);
		}
		else
		{
			if (tasiyiciKargoPoz - transform.localPosition != Vector3.zero)
				transform.localRotation =
					Quaternion.Lerp(transform.localRotation,
						Quaternion.LookRotation(tasiyiciKargoPoz - transform.localPosition), (Time.deltaTime * 4));
			transform.localPosition = Vector3.MoveTowards(transform.localPosition, tasiyiciKargoPoz, Time.deltaTime / 2f);
			if (Vector3.Distance(transform.localPosition, tasiyiciKargoPoz) < 0.01f)
				tasiyiciYukle = true;
			// Set directly rather than through animasyonOyna, so this clip has no kVcutSay suffix
			// and keeps whatever speed was last set.
			karakterDurum = "tasiyici_tasi";
			GetComponent<Animation>().Play("tasiyici_tasi");
			tasiyiciKargoObj.gameObject.SetActive(true);
		}
	}

	public void tasiyiciBaslat(Vector3 kargo, Vector3 tasit, Transform kargoObj)
	{
		tasiyiciOnay = true;
		tasiyiciKargoPoz = kargo;
		tasiyiciTasitPoz = tasit;
		tasiyiciYukle = false;
		tasiyiciKargoObj = kargoObj;
	}

	/// <summary>
	/// Ends the carrying and goes back to standing idle.
	/// </summary>
	public void tasiyiciBitir()
	{
		tasiyiciOnay = false;
		animasyonOyna("dur");
	}

	void animasyonOyna(string anim)
	{
		animasyonOyna(anim, 1);
	}

	void animasyonOyna(string anim, float zaman)
	{
		karakterDurum = anim;
		GetComponent<Animation>().Play(anim + kVcutSay);
		// Speed goes to every state in the Animation, not just the clip started, so later Play
		// calls on other clips inherit it.
		foreach (AnimationState state in GetComponent<Animation>())
			state.speed = zaman;
	}
}
