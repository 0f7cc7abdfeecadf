/*
 * Waits a random 0.01 to 4 seconds after Start, then enables the attached AudioSource.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sesGecBasla : MonoBehaviour
{
	void Start()
	{
		StartCoroutine(gecBasla());
	}

	IEnumerator gecBasla()
	{
		yield return new WaitForSeconds(Random.Range(.01f, 4f));
		GetComponent<AudioSource>().enabled = true;
	}
	
}
