/*
 * Sways a vehicle around its starting pose with a slow ±0.05 drift in z. gemi and ucak also bank
 * ±5°, gemi also bobs ±0.025 quickly, and a positive ileriOnay sends the vehicle along -x.
 */
using UnityEngine;

public class menuTasitScr : MonoBehaviour
{

	public tasitScr.tasitTur tasitTurD;
	Vector3 oncPoz, oncRot;
	public float ileriOnay;
	// Use this for initialization
	void Start()
	{
		oncPoz = transform.position;
		oncRot = transform.eulerAngles;
	}

	// Update is called once per frame
	void Update()
	{
		float salinim = 0;
		// PingPong over 0.1 at t/20 gives a 4 s cycle, and the ×100 below turns ±0.05 into ±5°.
		float xpoz = Mathf.PingPong(Time.time / 20, 0.1f) - 0.05f;
		float donYat = 0;
		if (tasitTurD == tasitScr.tasitTur.gemi)
		{
			salinim = Mathf.PingPong(Time.time / 2, 0.05f) - 0.025f;
			donYat = -xpoz * 100;
		}
		if (tasitTurD == tasitScr.tasitTur.ucak)
		{
			donYat = -xpoz * 100;
		}
		transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(oncRot.x, oncRot.y, oncRot.z + donYat), Time.deltaTime * 10);
		transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, oncPoz.y + salinim, oncPoz.z + xpoz), Time.deltaTime / 2);
		if (ileriOnay > 0)
		{
			ileriOnay = Mathf.Lerp(ileriOnay, 1, Time.deltaTime);
			transform.position += new Vector3(-Time.deltaTime * ileriOnay, 0, 0);
		}
	}
}
