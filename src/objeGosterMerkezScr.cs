/*
 * Spins about y at 30° per second until sabitleIslem sets a fixed rotation and stops the spin.
 */
using UnityEngine;

public class objeGosterMerkezScr : MonoBehaviour
{
	public bool sabitle;
	void Start()
	{
	}

	void Update()
	{
		if (!sabitle)
			transform.eulerAngles += new Vector3(0, Time.deltaTime * 30, 0);
	}

	public void sabitleIslem(Vector3 sRot)
	{
		transform.eulerAngles = sRot;
		sabitle = true;
	}
}
