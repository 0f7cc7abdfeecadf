/*
 * Builds the wreck left by an exploded vehicle: three debris pieces get a random yaw and take
 * their textures from that vehicle's body materials at start. Each frame the wreck stays on the
 * vehicle's position, and the pieces grow toward unit scale, slowly and with a rocking tilt in
 * water, five times faster on land.
 */
using UnityEngine;

public class patlamaScr : MonoBehaviour {
	
	public Transform enkaz1;
	public Transform enkaz2;
	public Transform enkaz3;
	
	/// <summary>
	/// Must carry a tasitScr with onBody set, which Start reads once, and must exist while this
	/// object runs, since Update follows its transform every frame.
	/// </summary>
	public GameObject patlayanTasit;
	/// <summary>
	/// Selects the slow, rocking water animation in Update instead of the fast land growth.
	/// </summary>
	public bool patlamaSudaOl;
	
	
	// -------- Patlama Model Olustur
	
	
	void Start () {
		
		// The integer Range gives a whole-degree yaw from 0 to 359.
		enkaz1.eulerAngles = new Vector3(0,Random.Range(0,360),0);
		enkaz2.eulerAngles = new Vector3(0,Random.Range(0,360),0);
		enkaz3.eulerAngles = new Vector3(0,Random.Range(0,360),0);
		
		// Body paint goes to material slot 0 and float or tire textures to slot 1 of each debris
		// piece; each piece's own material copies are changed, so other debris keeps its texture.
		foreach(Material dik in patlayanTasit.GetComponent<tasitScr>().onBody.GetComponent<Renderer>().sharedMaterials) {
			
			// If several body materials match, the last one in the array sets the texture.
			if(	dik.name=="beyazsiyah" ||
				dik.name=="grisari" ||
				dik.name=="kahvekirmizi" ||
				dik.name=="kahvemavi" ||
				dik.name=="kahveyesil" ||
				dik.name=="kirmizi" ||
				dik.name=="mavi" ||
				dik.name=="sari" ||
				dik.name=="siyah" ||
				dik.name=="yesil" ||
				dik.name=="mavicizgi" ||
				dik.name=="kirmizicizgi" ||
				dik.name=="saricizgi" ||
				dik.name=="mavibeyaz" ||
				dik.name=="beyazcizgituruncu" ||
				dik.name=="beyazcizgikirmizi" ||
				dik.name=="beyazcizgimavi" ||
				dik.name=="grikirli" ||
				dik.name=="kyesil" ||
				dik.name=="kyesil2" ||
				dik.name=="ahsap" ||
				dik.name=="mavicizgikirmizi" ||
				dik.name=="ahsapmavi" ||
				dik.name=="beyazcizgisiyah" ||
				dik.name=="beyazcizgiyesil" ||
				dik.name=="mavicizgikirmizi2" ||
				dik.name=="beyazcizgiahsap"
				) {
				enkaz1.GetComponent<Renderer>().materials[0].mainTexture = dik.mainTexture;
				enkaz2.GetComponent<Renderer>().materials[0].mainTexture = dik.mainTexture;
				enkaz3.GetComponent<Renderer>().materials[0].mainTexture = dik.mainTexture;
				}
			if(dik.name=="cansimit"
				|| dik.name=="lastik1"
				) {
				enkaz1.GetComponent<Renderer>().materials[1].mainTexture = dik.mainTexture;
				enkaz2.GetComponent<Renderer>().materials[1].mainTexture = dik.mainTexture;
				enkaz3.GetComponent<Renderer>().materials[1].mainTexture = dik.mainTexture;
				}
			
			}
		
		}
	
	
	void Update () {
		
		// Patlayan objeyi tekrardan onay
		transform.position = patlayanTasit.transform.position;
		
		
		// Animasyon Et
		if(patlamaSudaOl) {
			
			// With t equal to frame time, each frame closes that fraction of the gap to unit
			// scale, about 1.7% at 60 fps.
			enkaz1.localScale = Vector3.Lerp(enkaz1.localScale,new Vector3(1,1,1),Time.deltaTime);
			enkaz2.localScale = Vector3.Lerp(enkaz2.localScale,new Vector3(1,1,1),Time.deltaTime);
			enkaz3.localScale = Vector3.Lerp(enkaz3.localScale,new Vector3(1,1,1),Time.deltaTime);
			
			// PingPong(Time.time,4)-2 swings between -2 and 2, so multiplying by 4 gives a tilt of
			// -8 to 8 degrees over an 8 second cycle; each piece uses a different sign pair, so
			// they rock apart.
			enkaz1.rotation = Quaternion.Lerp(enkaz1.rotation,Quaternion.Euler((Mathf.PingPong(Time.time,4)-2)*4,0,(Mathf.PingPong(Time.time,4)-2)*4),Time.deltaTime);
			enkaz2.rotation = Quaternion.Lerp(enkaz2.rotation,Quaternion.Euler(-(Mathf.PingPong(Time.time,4)-2)*4,0,(Mathf.PingPong(Time.time,4)-2)*4),Time.deltaTime);
			enkaz3.rotation = Quaternion.Lerp(enkaz3.rotation,Quaternion.Euler(-(Mathf.PingPong(Time.time,4)-2)*4,0,-(Mathf.PingPong(Time.time,4)-2)*4),Time.deltaTime);
			
			} else {
			
			// Five times the water rate, about 8% of the remaining gap per frame at 60 fps.
			enkaz1.localScale = Vector3.Lerp(enkaz1.localScale,new Vector3(1,1,1),Time.deltaTime*5);
			enkaz2.localScale = Vector3.Lerp(enkaz2.localScale,new Vector3(1,1,1),Time.deltaTime*5);
			enkaz3.localScale = Vector3.Lerp(enkaz3.localScale,new Vector3(1,1,1),Time.deltaTime*5);
			
			}
		
		}
	
	}
