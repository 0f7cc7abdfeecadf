/*
 * Generates one 10×10-unit map tile: a flat quad whose material gets 128×128 Perlin-noise textures
 * for ground, colour and sea, plus road strips and junction prefabs linking noise-chosen points.
 * Start launches the islem coroutine, which clears the four pixel buffers, builds the quad, waits
 * for haritaCiz to paint ground noise, sea and roads into them, uploads the textures and only then
 * raises islemOnay. Painting helpers share the buffers and convert local positions to pixels at
 * 12.8 pixels per unit (128/10). Sideways and forward offsets are rotated through the shared
 * yonObj transform, which Awake must create first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class haritaScr : MonoBehaviour {
	/// <summary>
	/// Each buffer holds 128×128 pixels in row-major order, index = y*128 + x; yolPix is read back
	/// by zeminOnay, not turned into a texture.
	/// </summary>
	Color[] toprakPix, renkPix, yolPix, denizPix;
	
	/// <summary>
	/// Set only as the last step of islem, after every texture is applied.
	/// </summary>
	bool islemOnay;
	
	/// <summary>
	/// Created in Awake so it exists before Start's coroutine calls yonIslem; returned directions
	/// are zero without it.
	/// </summary>
	Transform yonObj;
	void Awake () {
		yonObj = new GameObject("yonObj").transform;
		yonObj.parent = transform;
	}
	void Start () {	
		Screen.SetResolution(640, 480, true);
		StartCoroutine (islem ());
	}
	/// <summary>
	/// Other coroutines can yield on this to wait for generation; the flag is checked once per
	/// frame.
	/// </summary>
	public IEnumerator islemBeklet () {
		while (!islemOnay){
			yield return null;
		}
	}
	IEnumerator islem () {
		// 16384 = 128×128; each clear is followed by a yield so the work spreads over frames.
		toprakPix = new Color[16384];
		for (int h=0; h<toprakPix.Length; h++) toprakPix[h] = new Color (0, 0, 0, 0);
		yield return 0;
		renkPix = new Color[16384];
		for (int h=0; h<renkPix.Length; h++) renkPix[h] = new Color (0, 0, 0, 0);
		yield return 0;
		
		yolPix = new Color[16384];
		for (int h=0; h<yolPix.Length; h++) yolPix[h] = new Color (0, 0, 0, 0);
		yield return 0;
		
		denizPix = new Color[16384];
		for (int h=0; h<denizPix.Length; h++) denizPix[h] = new Color (0, 0, 0, 0);
		yield return 0;
		
		Vector3[] newVertices = new Vector3[4];
		Vector2[] newUV = new Vector2[newVertices.Length];
		int[] newTriangles = new int[6];
		Vector3[] normal = new Vector3[newVertices.Length];
		
		// Quad on the local XZ plane, 10 units square, with UV corners matching so 0..1 spans the
		// tile.
		newVertices[0]=new Vector3(0, 0, 0);
		newVertices[1]=new Vector3(0, 0, 10);
		newVertices[2]=new Vector3(10, 0, 10);
		newVertices[3]=new Vector3(10, 0, 0);
		
		newUV[0] = new Vector2(0,0);
		newUV[1] = new Vector2(0,1);
		newUV[2] = new Vector2(1,1);
		newUV[3] = new Vector2(1,0);
		
		// Triangles 0,1,3 and 1,2,3 split the quad along the diagonal from vertex 1 to vertex 3.
		newTriangles = new int[] {0,1,3,1,2,3};
		for (int h=0;h<4;h++) normal[h] = new Vector3(1,1,1);
		
		Mesh mesh = new Mesh();
		GetComponent<MeshFilter>().mesh = mesh;
		mesh.vertices = newVertices;
		mesh.uv = newUV;
		mesh.triangles = newTriangles;
		mesh.RecalculateNormals();
		// Must follow RecalculateNormals because the tangent routine reads mesh.normals.
		MeshTangentsHesapla(mesh);
		
		// The buffers must be fully painted before SetPixels copies them below.
		yield return StartCoroutine(haritaCiz());
		
		// Width × height must equal the 16384-entry buffer; Clamp stops edge texels wrapping onto
		// the opposite side. The renderer needs at least two materials, since the sea texture goes
		// to materials[1].
		Texture2D toprakTex = new Texture2D(128, 128);
		toprakTex.SetPixels(toprakPix);
		toprakTex.wrapMode = TextureWrapMode.Clamp;
		toprakTex.Apply();
		GetComponent<Renderer>().materials[0].SetTexture("_ToprakM", toprakTex);
		yield return 0;
		
		Texture2D renkTex = new Texture2D(128, 128);
		renkTex.SetPixels(renkPix);
		renkTex.wrapMode = TextureWrapMode.Clamp;
		renkTex.Apply();
		GetComponent<Renderer>().materials[0].SetTexture("_Renk", renkTex);
		yield return 0;
		
		Texture2D denizTex = new Texture2D(128, 128);
		denizTex.SetPixels(denizPix);
		denizTex.wrapMode = TextureWrapMode.Clamp;
		denizTex.Apply();
		GetComponent<Renderer>().materials[1].SetTexture("_DenizM", denizTex);
		
		yield return 0;
		islemOnay = true;
	}
	IEnumerator haritaCiz () {
	
		for (float y=0;y<128;y++) {
			for (float x=0;x<128;x++) {
				// Pixel coordinates are scaled by 1/12.8 into world units and offset by the tile
				// position, so neighbouring tiles sample continuous noise.
				float xCoord = (transform.position.x+x/12.8f);
				float yCoord = (transform.position.z+y/12.8f);
				// Broad noise (scale 0.1) halved times fine noise (scale 10) ×1.5; with noise near
				// 0..1 the product is roughly 0..0.75.
				float toprakpixsonucgenis = Mathf.PerlinNoise(xCoord*0.1f, yCoord*0.1f)/2;
				float toprakpixsonucdar = Mathf.PerlinNoise(xCoord*10, yCoord*10)*1.5f;
				
				toprakPix[(int)y*128+(int)x].a = toprakpixsonucgenis*toprakpixsonucdar;
			}
		}
		
		yield return 0;
		// Runs after the ground noise because denizCiz overwrites ground alpha in and near the
		// sea.
		yield return StartCoroutine(denizCiz (transform.position.x, transform.position.z));
				
		Dictionary<string, ArrayList> yolSonuc = yolNokta (transform.position.x, transform.position.z);
		ArrayList icnoktax = yolSonuc ["x"];
		ArrayList icnoktaz = yolSonuc ["z"];
		ArrayList icroran = yolSonuc ["roran"];
		
		yield return 0;
		
		// The yolCiz calls are gated by yasay == 0, so roads are drawn only in the first of the
		// two passes.
		for (int yasay=0; yasay<2; yasay++) {
			// noktaes1[k] records the point that last chose k as nearest; e.g. if point 3 picks 5,
			// then noktaes1[5] = 3 and point 5 skips 3, so the link is not drawn twice.
			int[] noktaes1 = new int[icnoktax.Count];
			for (int s=0; s<icnoktax.Count; s++) {
				int enYakin = 0;
				float enYakinUz = 9999;
				for (int s2=0; s2<icnoktax.Count; s2++) {
					Vector2 vector2A = new Vector2((float)icnoktax [s], (float)icnoktaz [s]);
					Vector2 vector2B = new Vector2((float)icnoktax [s2], (float)icnoktaz [s2]);
					float uzaklik = Vector2.Distance (vector2A, vector2B);
					if (uzaklik < enYakinUz && s2 != s && noktaes1 [s] != s2) {
						enYakin = s2;
						enYakinUz = uzaklik;
					}
				}
				// Only the point finally picked records s, so a nearer point found later leaves
				// the earlier candidates free to pick s.
				noktaes1 [enYakin] = s;
				// enYakin keeps 0 when no other point qualifies, for example with a single point,
				// and no road is drawn whenever the chosen index is 0.
				if (enYakin != 0 && yasay == 0) {
					Vector3 noktaA = new Vector3((float)icnoktax[s],0,(float)icnoktaz[s]);
					Vector3 noktaB = new Vector3((float)icnoktax[enYakin],0,(float)icnoktaz[enYakin]);
					yield return StartCoroutine(yolCiz (0, (float)icroran [s], (float)icroran [enYakin], noktaA, noktaB));
				}
			}
			
			for (int h=0; h<4; h++) {
				// yolCevAd(h)*10 shifts the origin one tile in direction h; the same noise
				// reproduces the neighbour's nodes, and the closest inner/outer pair is joined so
				// roads meet across the border.
				Dictionary<string, ArrayList> disSonuc = yolNokta (transform.position.x+yolCevAd(h).x*10, transform.position.z+yolCevAd(h).y*10);
				ArrayList disnoktax = disSonuc["x"];
				ArrayList disnoktaz = disSonuc["z"];
				
				// Stays -1 when either point list is empty, which skips the link.
				int enYakinIc = -1;
				int enYakinDis = -1;
				float enYakinDisUz = 9999;
				
				for (int s=0; s<icnoktax.Count; s++) {
					for (int s2=0; s2<disnoktax.Count; s2++) {
						Vector2 icNokta = new Vector2((float)icnoktax[s], (float)icnoktaz[s]);
						Vector2 disNokta = new Vector2((float)disnoktax[s2],(float)disnoktaz[s2]);
						float uzaklik = Vector2.Distance(icNokta, disNokta);
						if (uzaklik < enYakinDisUz) {
							enYakinIc = s;
							enYakinDis = s2;
							enYakinDisUz = uzaklik;
						}
					}
				}
				if (enYakinIc != -1 && yasay == 0) {
					
					Vector3 icNokta = new Vector3((float)icnoktax[enYakinIc],0, (float)icnoktaz[enYakinIc]);
					Vector3 disNokta = new Vector3((float)disnoktax[enYakinDis],0, (float)disnoktaz[enYakinDis]);
					// h is passed as cevsay, so only directions 0 and 1 build a road mesh; 2 and 3
					// only paint pixels.
					yield return StartCoroutine(yolCiz (h, 0.5f, 0.5f, icNokta, disNokta));
				}
			}
		}
	}
	Dictionary<string, ArrayList> yolNokta (float xol, float zol) {
		Dictionary<string, ArrayList> sonuc = new Dictionary<string, ArrayList>();
		int genisNok = 10;
		int darNok = 10;
		float yolAlan = 25;
		ArrayList icnoktax = new ArrayList();
		ArrayList icnoktaz = new ArrayList();
		ArrayList icroran = new ArrayList();
		// Samples a 10×10 grid spaced 2.5 units (25/10) across a 25-unit square; cells whose noise
		// is below 0.2 become candidate road nodes.
		for (float y=0; y<darNok; y++) {
			for (float x=0; x<genisNok; x++) {
				float xCoord = xol + x / genisNok * yolAlan;
				float yCoord = zol + y / darNok * yolAlan;
				float deger = Mathf.PerlinNoise(xCoord, yCoord);
				float roransonuc = Mathf.PerlinNoise(xCoord*41, yCoord*41);
				if (deger < 0.2f) {
					bool izinyokkontrol = true;
					for (int s=0; s<icnoktax.Count; s++) {
						// Stored x values are rounded back to int and compared with origin plus
						// grid index, so candidates within 4 grid steps of a kept node on both
						// axes are rejected.
						if (Mathf.Abs(System.Convert.ToInt32(icnoktax [s]) - (x + xol)) < 4 && Mathf.Abs(System.Convert.ToInt32(icnoktaz [s]) - (y + zol)) < 4) {
							izinyokkontrol = false;
						}
					}
					// Only interior cells, indices 2..8, are used.
					if (izinyokkontrol && x < 9 && x > 1 && y < 9 && y > 1) {
						float xKaydir = x;
						// A node lying in sea (level 2) is slid toward lower x until dry; if it
						// reaches 0 it is slid toward higher x instead, and it is dropped unless
						// it ends strictly between 0 and 10.
						if (denizKontrol (2, xKaydir + xol, y + zol)) {
							for (; xKaydir>0 && denizKontrol(2,xKaydir+xol,y+zol); xKaydir--) {
							}
							if (xKaydir == 0) {
								xKaydir = x;
								for (; xKaydir<10 && denizKontrol(2,xKaydir+xol,y+zol); xKaydir++) {
								}
							}
						}
						if (xKaydir > 0 && xKaydir < 10) {
							
							// The stored position is origin plus grid index, not the sampled noise
							// position; e.g. xol=0, x=3, y=5 samples noise at (7.5, 12.5) but
							// stores (3, 5).
							icnoktax.Add (xKaydir + xol);
							icnoktaz.Add (y + zol);
							icroran.Add (roransonuc);
						}
					}
				}
			}
		}
		sonuc["x"] = icnoktax;
		sonuc["z"] = icnoktaz;
		sonuc["roran"] = icroran;
		return sonuc;
	}
	IEnumerator yolCiz (int cevsay, float roran1, float roran2, Vector3 g1, Vector3 g2) {
		if (Vector3.Distance(g1,g2) > 0.5f) {
			
			// Steps about 17 samples per unit. With control points g1,g1,g2,g2 the Bézier stays on
			// the straight segment and equals g1+(g2−g1)(3t²−2t³), so samples crowd near the ends
			// and t=0.5 is the midpoint.
			for (float p = 0; p <= 1; p += 1/(Vector3.Distance(g1,g2)*17)) {
				Vector3 yolPoz = bezierNokta (p, g1,g1,g2,g2) - transform.position;
				// Paints a 1.4-unit opaque grey band into yolPix, then fades ground alpha on both
				// sides (yon ±1) from 0.7 to 0.9 units out.
				yolPix = pixKalin (yolPix, g1,g2, 1.4f, yolPoz, new Color(0.5f,0.5f,0.5f,1));
				toprakPix = pixKalinDegrade (toprakPix, g1,g2, 0.2f, 0.7f, 1, yolPoz);
				toprakPix = pixKalinDegrade (toprakPix, g1,g2, 0.2f, 0.7f, -1, yolPoz);
			}
			
			yield return 0;
			
			if (cevsay < 2) {
			
				GameObject yolCizgiObj = new GameObject("yolcizgi");
				yolCizgiObj.transform.parent = transform;
				yolCizgiObj.layer = 9;
				
				yolCizgiObj.AddComponent<MeshFilter>();
				yolCizgiObj.AddComponent<MeshRenderer>();
				yolCizgiObj.AddComponent<MeshCollider>();
				
				yolCizgiObj.GetComponent<Renderer>().material = Resources.Load("yolMat") as Material;
				yolCizgiObj.GetComponent<Renderer>().material.color = new Color(1,1,1);
				// Texture repeats once per 1.5 units of length after removing 2.8 units, the two
				// 1.4-unit junction insets; e.g. a 10-unit road gives scale 4.8.
				yolCizgiObj.GetComponent<Renderer>().material.mainTextureScale = new Vector2(1, (Vector3.Distance(g1,g2)-2.8f)/1.5f);
				yolCizgiObj.transform.position = new Vector3(transform.position.x, 0.005f, transform.position.z);
				
				Vector3[] newVertices = new Vector3[6];
				Vector2[] newUV = new Vector2[newVertices.Length];
				int[] newTriangles = new int[(newVertices.Length-2)*3];
				
	
				for (float y = 0; y < newVertices.Length; y+=2) {
	
					// Three vertex rows at boran 0, 0.5 and 1 (y = 0, 2, 4 over 6−2).
					float boran = y/(newVertices.Length-2);

					Vector3 yolPoz = bezierNokta (boran, g1,g1,g2,g2);
					float baskaydir = 0;
					float kavsakyukselt;
					
					if (boran==0) kavsakyukselt = 0.05f;
					else kavsakyukselt = 0.06f;
							
					if (boran==0 || boran==1) {
						
						GameObject anakavsak = Instantiate(Resources.Load("anakavsak", typeof(GameObject))) as GameObject;
						
						// Junction names encode their position; an existing one there makes the
						// new one sit 0.005 higher, and renaming the old one leaves the newest as
						// the only match.
						if (transform.FindChild("anakavsak"+yolPoz.x+"-"+yolPoz.z)!=null) {
							GameObject altkavsakobj = transform.FindChild("anakavsak"+yolPoz.x+"-"+yolPoz.z).gameObject;
							kavsakyukselt = altkavsakobj.transform.position.y + 0.005f;
							altkavsakobj.name = "anakavsak";
						}
						anakavsak.transform.parent = transform;
						anakavsak.name = "anakavsak"+yolPoz.x+"-"+yolPoz.z;
						anakavsak.layer = 9;
						
						anakavsak.transform.position = yolPoz;		
						
						// End rows are pulled 1.4 units inward along the road so the strip starts
						// at the junction's edge.
						if (boran==0) baskaydir = 1.4f;
						else baskaydir = -1.4f;
							
						if (boran==0) anakavsak.transform.LookAt(g2);
						else anakavsak.transform.LookAt(g1);
						
						anakavsak.transform.position = new Vector3(yolPoz.x,kavsakyukselt,yolPoz.z);
					}
					
					float kopruyukselt = 0;
					
					// Points over sea (level 0) raise the strip by 1 unit.
					if (denizKontrol(0, yolPoz.x, yolPoz.z)) {
						kopruyukselt = 1;
					}
					
					// The −0.005 balances the strip object's y of 0.005 set above.
					Vector3 yonSol = yonIslem (yolPoz, g2, new Vector3(-0.7f,kopruyukselt+kavsakyukselt-0.005f,baskaydir));
					Vector3 yonSag = yonIslem (yolPoz, g2, new Vector3(0.7f,kopruyukselt+kavsakyukselt-0.005f,baskaydir));
					
					newVertices[(int)y] = yolPoz - transform.position + yonSol;
					newVertices[(int)y+1] = yolPoz - transform.position + yonSag;

					newUV[(int)y] = new Vector2(0,boran);
					newUV[(int)y+1] = new Vector2(1,boran);
						
				}	
				
				yield return 0;
				
				int dsay=0;
				// Each row pair s, s+1 to s+2, s+3 gets triangles (s, s+3, s+1) and (s, s+2, s+3);
				// 6 vertices give 4 triangles in 12 indices.
				for (int s=0;s<newVertices.Length-2;s+=2) {
					newTriangles[dsay] = s;
					newTriangles[dsay+1] = s+3;
					newTriangles[dsay+2] = s+1;
		
					newTriangles[dsay+3] = s;
					newTriangles[dsay+4] = s+2;
					newTriangles[dsay+5] = s+3;
					dsay += 6;
				}
	
				Mesh mesh = new Mesh();
				yolCizgiObj.GetComponent<MeshFilter>().mesh = mesh;
				yolCizgiObj.GetComponent<MeshCollider>().sharedMesh = mesh;
				mesh.vertices = newVertices;
				mesh.uv = newUV;
				mesh.triangles = newTriangles;
				mesh.RecalculateNormals();	
					
			}
			
			yield return 0;
		}	
	}
	IEnumerator denizCiz (float xol, float zol) {
		int pixWidth = 128;
		int pixHeight = 128;
		for (float y = 0; y < pixHeight; y++)  {
			for (float x = 0; x < pixWidth; x++) {
				for (float fark=0; fark<10; fark++) {
					// Tries levels (fark−6)/2 = −3 … 1.5; the smallest passing level sets sea
					// red/alpha to 1−fark/10 and ground alpha to 1, then fark=10 ends the loop. A
					// pixel first passing at fark 3 gets 0.7.
					if (denizKontrol ((fark-10+4)/2, xol+x/12.8f,zol+y/12.8f)) {
						denizPix[(int)(y * pixWidth + x)].a = 1-(fark/10);
						denizPix[(int)(y * pixWidth + x)].r = 1-(fark/10);
						toprakPix [(int)(y * pixWidth + x)].a = 1;
						fark=10;
					}
				}
				
				for (float fark=0; fark<10; fark++) {
					// Same search over far lower levels (fark−20)*2 = −40 … −22, writing the blue
					// channel.
					if (denizKontrol ((fark-10-10)*2, xol+x/12.8f,zol+y/12.8f)) {
						denizPix[(int)(y * pixWidth + x)].b = 1-(fark/10);
						fark=10;
					}
				}
				
				
				
				// Any pixel passing level 1 also passed level 1.5 above, so its ground alpha of 1
				// is replaced by 0.9; levels 2 and 3 give 0.7 and 0.5 bands, and the whole colour
				// is replaced.
				if (denizKontrol(1,xol+x/12.8f,zol+y/12.8f)) {
					toprakPix [(int)(y * pixWidth + x)] = new Color (0, 0, 0, 0.9f);
				} else if (denizKontrol(2,xol+x/12.8f,zol+y/12.8f)) {
					toprakPix [(int)(y * pixWidth + x)] = new Color (0, 0, 0, 0.7f);
				} else if (denizKontrol(3,xol+x/12.8f,zol+y/12.8f)) {
					toprakPix [(int)(y * pixWidth + x)] = new Color (0, 0, 0, 0.5f);
				}
			}
		}
		yield return 0;
	}
	bool denizKontrol (float kay, float xol, float zol) {
		// Noise at 1/100 scale, so one sea body spans many tiles.
		float xCoord = (0 + xol) * 0.01f;
		float yCoord = (0 + zol) * 0.01f;
		float deger = Mathf.PerlinNoise(xCoord, yCoord);
		
		// Threshold 0.301 + kay/1000: kay 2 gives 0.303 and kay −40 gives 0.261, so a larger kay
		// marks a wider area as sea.
		if (deger < 0.301f+(kay)/1000) {
			return true;
		}
		return false;
	}
	void binaCiz (Vector3 g1, Vector3 g2) {
		
		

		if (Vector3.Distance(g1,g2) > 0.5f) {
			
			// One building slot per 2 units of road, each with a building 2.2 units to either side
			// (ffg 0 and 1).
			int carpi = (int)(Vector3.Distance(g1,g2)/2);
			float pozmin = 0;
			for(int j = 0; j < carpi; j++) {
				for (int ffg=0; ffg<2; ffg++) {
					Vector3 yolPoz = bezierNokta (pozmin, g1,g1,g2,g2);
					
					Vector3 binaPoz = yolPoz + yonIslem (g1,g2, new Vector3((ffg-0.5f)*2*2.2f,0.005f,0));
					Vector3 pozbakilcak = yolPoz + yonIslem (g1,g2, new Vector3(0,0.1f,0));
					
					int xxx = (int)((binaPoz-transform.position).x*12.8f);
					int zzz = (int)((binaPoz-transform.position).z*12.8f);
					// The building centre must lie within this tile's pixels; then five probes 5
					// units up (four corners at ±1.3, ±1 and the centre) must all pass zeminOnay.
					if (xxx>=0 && xxx<128 && zzz>=0 && zzz<128) {
					if (
						zeminOnay(binaPoz + yonIslem (binaPoz,pozbakilcak, new Vector3(-1.3f,5,1))) &&
						zeminOnay(binaPoz + yonIslem (binaPoz,pozbakilcak, new Vector3(-1.3f,5,-1))) &&
						zeminOnay(binaPoz + yonIslem (binaPoz,pozbakilcak, new Vector3(1.3f,5,1))) &&
						zeminOnay(binaPoz + yonIslem (binaPoz,pozbakilcak, new Vector3(1.3f,5,-1))) &&
						zeminOnay(binaPoz + yonIslem (binaPoz,pozbakilcak, new Vector3(0,5,0)))) {
						
						
						// Random.Range with ints excludes the max, so prefabs bina0 to bina28 are
						// chosen.
						GameObject binaObj = Instantiate(Resources.Load ("binalar/bina"+Random.Range(0,29), typeof(GameObject))) as GameObject;
						binaObj.transform.position = binaPoz;
						binaObj.transform.LookAt(new Vector3(pozbakilcak.x, binaObj.transform.position.y, pozbakilcak.z));
						binaObj.transform.rotation *= Quaternion.Euler(-90, -90, 0);
						binaObj.transform.parent = transform;
					}
					}
				}
				
				pozmin += 1f/carpi;
			}
		}
	}
	Color[] pixKalin (Color[] pix, Vector3 g1, Vector3 g2, float kalin, Vector3 poz, Color renk) {
		
		
		// Samples every 0.05 units across the width perpendicular to g1→g2 (28 samples for 1.4);
		// pixels outside the tile are skipped.
		for (float kalint = -kalin/2; kalint < kalin/2; kalint+=0.05f) {
			int pixX = (int)((poz + yonIslem(g1,g2, new Vector3(kalint,0,0))).x*12.8f);
			int pixZ = (int)((poz + yonIslem(g1,g2, new Vector3(kalint,0,0))).z*12.8f);
			if (pixX >= 0 && pixX < 128 && pixZ >= 0 && pixZ < 128) {
				pix[pixZ * 128 + pixX] = renk;
			}
		}
		
		return pix;
	}
	Color[] pixKalinDegrade (Color[] pix, Vector3 g1, Vector3 g2, float kalin, float bas, float yon, Vector3 poz) {
		// Alpha falls 0.8/(kalin*50) per 0.05 step; kalin 0.2 gives about four steps at 0.7, 0.62,
		// 0.54, 0.46. Pixels are replaced, not blended.
		float saydamlik = 0.7f;
		float carpanlar = 0.8f/(kalin*50);
		for (float kalint = 0; kalint < kalin; kalint+=0.05f) {
			
			int pixX = (int)((poz + yonIslem(g1,g2, new Vector3((bas+kalint)*yon,0,0))).x*12.8f);
			int pixZ = (int)((poz + yonIslem(g1,g2, new Vector3((bas+kalint)*yon,0,0))).z*12.8f);
			
			if (pixX >= 0 && pixX < 128 && pixZ >= 0 && pixZ < 128) {
				pix[pixZ * 128 + pixX] = new Color(0,0,0,saydamlik);
			}
			
			saydamlik-=carpanlar;
		}
		
		return pix;
	}
			
	Color[] pixKup (Color[] pix, Vector3 g1, Vector3 g2, Vector2 boy, Vector3 poz, Color renk) {
		
		
		// Fills a boy.x by boy.y rectangle around poz, aligned with g1→g2, at 0.05-unit sampling.
		for (float kalinz = -boy.y/2; kalinz < boy.y/2; kalinz+=0.05f) {
			for (float kalinx = -boy.x/2; kalinx < boy.x/2; kalinx+=0.05f) {
				int pixX = (int)((poz + yonIslem(g1,g2, new Vector3(kalinx,0,kalinz))).x*12.8f);
				int pixZ = (int)((poz + yonIslem(g1,g2, new Vector3(kalinx,0,kalinz))).z*12.8f);
				if (pixX >= 0 && pixX < 128 && pixZ >= 0 && pixZ < 128) {
					pix[pixZ * 128 + pixX] = renk;
				}
			}
		}
		
		return pix;
	}
	
	Vector3 bezierNokta (float t,Vector3 p0,Vector3 p1,Vector3 p2,Vector3 p3){
		// Cubic Bézier: p = u³p0 + 3u²t·p1 + 3ut²·p2 + t³p3, with u = 1−t.
		float u=1-t;
		float tt=t*t;
		float uu=u*u;
		float uuu=uu *u;
		float ttt=tt *t;
		Vector3 p=uuu * p0;
		p += 3*uu*t*p1;
		p += 3*u*tt*p2;
		p += ttt*p3;
		return p;
	}
	
	
	Vector2 yolCevAd (int gsay) {
		return yolCevAd(gsay, false);
	}
	
	Vector2 yolCevAd (int gsay, bool tersi) {
		Vector2 d = Vector2.zero;
		
		// tersi swaps each direction for its opposite; values other than 0..3 give the zero
		// vector.
		if (tersi) {
			if (gsay == 0) gsay = 2;
			else if (gsay == 1) gsay = 3;
			else if (gsay == 2) gsay = 0;
			else if (gsay == 3) gsay = 1;
		}
		
		if (gsay == 0) {
			d.x = 1;
			d.y = 0;
		} else if (gsay == 1) {
			d.x = 0;
			d.y = 1;
		} else if (gsay == 2) {
			d.x = -1;
			d.y = 0;
		} else if (gsay == 3) {
			d.x = 0;
			d.y = -1;
		}
		
		return d;
	}
	
	
	public static void MeshTangentsHesapla(Mesh mesh){
        int[] triangles = mesh.triangles;
        Vector3[] vertices = mesh.vertices;
        Vector2[] uv = mesh.uv;
        Vector3[] normals = mesh.normals;

        int triangleCount = triangles.Length;
        int vertexCount = vertices.Length;

        Vector3[] tan1 = new Vector3[vertexCount];
        Vector3[] tan2 = new Vector3[vertexCount];

        Vector4[] tangents = new Vector4[vertexCount];

        // Per triangle, solves edge and UV deltas for the directions of increasing u (sdir) and v
        // (tdir), adding them to each corner. For the tile quad's first triangle, r = −1, giving
        // sdir (10,0,0) and tdir (0,0,10).
        for (long a = 0; a < triangleCount; a += 3){
            long i1 = triangles[a + 0];
            long i2 = triangles[a + 1];
            long i3 = triangles[a + 2];

            Vector3 v1 = vertices[i1];
            Vector3 v2 = vertices[i2];
            Vector3 v3 = vertices[i3];

            Vector2 w1 = uv[i1];
            Vector2 w2 = uv[i2];
            Vector2 w3 = uv[i3];

            float x1 = v2.x - v1.x;
            float x2 = v3.x - v1.x;
            float y1 = v2.y - v1.y;
            float y2 = v3.y - v1.y;
            float z1 = v2.z - v1.z;
            float z2 = v3.z - v1.z;

            float s1 = w2.x - w1.x;
            float s2 = w3.x - w1.x;
            float t1 = w2.y - w1.y;
            float t2 = w3.y - w1.y;

            // A triangle with zero UV area makes r infinite.
            float r = 1.0f / (s1 * t2 - s2 * t1);

            Vector3 sdir = new Vector3((t2 * x1 - t1 * x2) * r, (t2 * y1 - t1 * y2) * r, (t2 * z1 - t1 * z2) * r);
            Vector3 tdir = new Vector3((s1 * x2 - s2 * x1) * r, (s1 * y2 - s2 * y1) * r, (s1 * z2 - s2 * z1) * r);

            tan1[i1] += sdir;
            tan1[i2] += sdir;
            tan1[i3] += sdir;

            tan2[i1] += tdir;
            tan2[i2] += tdir;
            tan2[i3] += tdir;
        }


        for (long a = 0; a < vertexCount; a++) {
            Vector3 n = normals[a];
            Vector3 t = tan1[a];

            // Makes the summed tangent perpendicular to the normal and unit length.
            Vector3.OrthoNormalize(ref n, ref t);
            tangents[a].x = t.x;
            tangents[a].y = t.y;
            tangents[a].z = t.z;

            // w stores handedness: −1 when n×t points away from the summed v direction.
            tangents[a].w = (Vector3.Dot(Vector3.Cross(n, t), tan2[a]) < 0.0f) ? -1.0f : 1.0f;
        }

        mesh.tangents = tangents;
    }
	Vector3 yonIslem (Vector3 poz, Vector3 look, Vector3 direction) {
		// Each call resets position and rotation, so results depend only on the arguments, not on
		// earlier calls.
		if (yonObj != null) {
			yonObj.position = poz;
			yonObj.LookAt(look);
			return yonObj.TransformDirection(direction);
		}
		
		return Vector3.zero;
	}
	bool zeminOnay (Vector3 pos) {
		bool onmi = false;
		RaycastHit hit;
		// Probes layers 8 and 9; roads and junctions are put on layer 9.
		int layerMask = ((1 << 8) | (1 << 9));
		if (!Physics.Raycast(pos, -Vector3.up, out hit, 10, layerMask)) {
			// With no hit, checks the pixels (0,0), (1,1) and (2,2) diagonally from pos; the last
			// in-range one decides, returning true when it is not opaque road, and false if none
			// is in range.
			for (int g=0;g<3;g++){
				int pixX = g+(int)((pos-transform.position).x*12.8f);
				int pixZ = g+(int)((pos-transform.position).z*12.8f);
				if (pixX >= 0 && pixX < 128 && pixZ >= 0 && pixZ < 128) {
					if (yolPix [pixZ * 128 + pixX].a != 1) {
						onmi = true;
					} else onmi = false;
				}
			}
		}
		return onmi;		
	}
}
