/*
 * Watches the distance between this object and genScrD.tasitObj, and fires one guiScr action each
 * time the vehicle comes within 0.2 units while its y is below 0.05 and tasitGuc is below 0.6. The
 * action is chosen by tur, or by ticaretOyunu with the current region's list.
 */
using UnityEngine;

public class girisEfektScr : MonoBehaviour
{
	private genScr genScrD;
	private guiScr guiScrD;

	public bool girildi;
	public string tur = "";

	void Start()
	{
		guiScrD = GameObject.Find("GUIEkran").GetComponent<guiScr>();
	}

	void Update()
	{
		// The lookup is retried every frame until an object named "kameraMerkez" exists.
		if(genScrD==null)
		{
			if(GameObject.Find("kameraMerkez")!=null)
			{
				genScrD = GameObject.Find("kameraMerkez").GetComponent<genScr>();
			}
		}
		if(genScrD!=null&&genScrD.tasitObj!=null)
		{
			if(girildi)
			{
				// Re-arming needs more than 0.3, above the 0.2 trigger, so small jitter near the
				// edge cannot fire twice.
				if(Vector3.Distance(transform.position, genScrD.tasitObj.position)>0.3f)
				{
					girildi = false;
				}
			}
			else
			{
				if(Vector3.Distance(transform.position, genScrD.tasitObj.position)<0.2f)
				{
					if(genScrD.tasitObj.position.y<0.05f&&genScrD.tasitScrD.tasitGuc<0.6f)
					{
						girildi = true;
						if(tur=="park")
						{
							guiScrD.tasitParket();
						}
						else if(guiScrD.ticaretOyunu)
						{
							bool ticaretli = false;
							foreach(string ticaretAl in guiScrD.ticaretObjeBolgeler[guiScrD.bolgeAlinan])
							{
								if(ticaretAl==name)
								{
									ticaretli = true;
								}
							}
							if(ticaretli)
							{
								guiScrD.ticaretTasitEkranYap(name);
							}
						}
						else if(tur=="gorev")
						{
							guiScrD.gorevIleri();
						}
					}
				}
			}
		}
	}
}
