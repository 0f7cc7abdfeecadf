/*
 * Scales an object outward while lerping its material's "_Saydam" value up and then down. Start
 * sets the X scale to 0.1 and the value to 0. Update widens X at twice hiz until it reaches 15,
 * then grows X and Z at hiz. Past an X of 20, asama becomes 1 once the value exceeds 0.9, which
 * switches the lerp target to 0.
 */
using UnityEngine;

public class suarkaScr : MonoBehaviour
{

	public float hiz = 10;
	int asama;

	void Start()
	{
		transform.localScale = new Vector3(0.1f, 1f, transform.localScale.z);
		GetComponent<Renderer>().material.SetFloat("_Saydam", 0);
		GetComponent<Renderer>().material.SetFloat("_Rasgele", Random.Range(0f, 1f));
	}

	void Update()
	{

		if (transform.localScale.x < 15)
		{
			transform.localScale += new Vector3(Time.deltaTime * hiz * 2, 0, 0);
			GetComponent<Renderer>().material.SetFloat("_Saydam", Mathf.Lerp(GetComponent<Renderer>().material.GetFloat("_Saydam"), 1, Time.deltaTime * 2));
		}
		else
		{
			transform.localScale += new Vector3(Time.deltaTime * hiz, 0, Time.deltaTime * hiz);
		}

		if (transform.localScale.x > 20)
		{
			if (asama == 0)
			{
				GetComponent<Renderer>().material.SetFloat("_Saydam", Mathf.Lerp(GetComponent<Renderer>().material.GetFloat("_Saydam"), 1, Time.deltaTime * 2));
			}
			else
			{
				GetComponent<Renderer>().material.SetFloat("_Saydam", Mathf.Lerp(GetComponent<Renderer>().material.GetFloat("_Saydam"), 0, Time.deltaTime * 3));
				// A lerp toward 0 only approaches it, so this threshold is what ends the fade and
				// destroys the object.
				if (GetComponent<Renderer>().material.GetFloat("_Saydam") < 0.02f)
				{
					Destroy(gameObject);
				}
			}
			if (asama == 0 && GetComponent<Renderer>().material.GetFloat("_Saydam") > 0.9f)
			{
				asama = 1;
			}
		}

	}
}
