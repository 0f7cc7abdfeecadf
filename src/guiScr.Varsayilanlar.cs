/*
 * Gives every field of guiScr a starting value in the constructor. Most of it is lookup data keyed
 * by vehicle names in three groups of ten (kamyon, gemi and ucak, suffixed 1 to 10): ranks,
 * prices, nine-value rows, storage array sizes and display offsets. It also sets up trade goods
 * under six integer keys, with a price for each good. The rest are counters, empty strings, zero
 * vectors and fixed-length arrays. Tables that share keys must change together, because a lookup
 * of an absent key through a Dictionary indexer throws KeyNotFoundException.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class guiScr : MonoBehaviour {
	/// <summary>
	/// Each new instance gets freshly built collections, so no table is shared between instances.
	/// String fields start as string.Empty rather than null. Elements of each new string[n] start
	/// as null, those of int arrays as 0 and those of bool arrays as false, so readers must expect
	/// null in string slots but not in string fields.
	/// </summary>
	public guiScr () {
		iconTasitParkPoz = Vector3.zero;
		iconTasitParkRot = Vector3.zero;
		iconYonOnay = true;
		// Six positions, each with y at 0, so all lie in the XZ plane. The count matches the six
		// keys of ticaretObjeBolgeler and the six entries of anahtarfiyat.
		bolgeIconPozlar = new Vector3[] { new Vector3 (22, 0, 39), new Vector3 (30, 0, 78), new Vector3 (56, 0, 44), 
			new Vector3 (50, 0, 14), new Vector3 (89, 0, 16), new Vector3 (81, 0, 59) };
		secilenTicaretObje = string.Empty;
		iconEkranTasitOnay = string.Empty;
		iconEkranSira = new int[10];
		bolgeGosterSay = 1;
		promosyonKodu = string.Empty; 
		anahtarfiyat = new string[] { "$", "$", "$", "$", "$", "$" };
		miniPanelIslem = string.Empty;
		miniPanelIcerikIslem = string.Empty;
		destekYazi = string.Empty;
		// Across all 30 keys, each value from 1 to 30 appears exactly once, and within a group the
		// values rise with the suffix. For example, kamyon3 is 3, gemi1 is 4 and kamyon4 is 5, so
		// the groups interleave.
		tasitSeviye = new Dictionary<string, int> () {
			{ "kamyon1", 1 }, { "kamyon2", 2 }, { "kamyon3", 3 }, { "kamyon4", 5 }, { "kamyon5", 7 }, { "kamyon6", 10 }, { "kamyon7", 13 }, 
			{ "kamyon8", 16 }, { "kamyon9", 19 }, { "kamyon10", 22 }, { "gemi1", 4 }, { "gemi2", 6 }, { "gemi3", 8 }, { "gemi4", 11 }, 
			{ "gemi5", 14 }, { "gemi6", 17 }, { "gemi7", 20 }, { "gemi8", 23 }, { "gemi9", 25 }, { "gemi10", 27 }, { "ucak1", 9 }, 
			{ "ucak2", 12 }, { "ucak3", 15 }, { "ucak4", 18 }, { "ucak5", 21 }, { "ucak6", 24 }, { "ucak7", 26 }, { "ucak8", 28 }, 
			{ "ucak9", 29 }, { "ucak10", 30 } };
		// Uses the same 30 keys as tasitSeviye. Values rise with the suffix within each group, and
		// kamyon1 is 0. Values can repeat across groups: kamyon4 and gemi1 are both 500.
		tasitDeger = new Dictionary<string, int> () {
			{ "kamyon1", 0 }, { "kamyon2", 100 }, { "kamyon3", 250 }, { "kamyon4", 500 }, { "kamyon5", 1000 }, { "kamyon6", 5000 }, 
			{ "kamyon7", 15000 }, { "kamyon8", 30000 }, { "kamyon9", 50000 }, { "kamyon10", 90000 }, { "gemi1", 500 }, { "gemi2", 1000 }, 
			{ "gemi3", 2500 }, { "gemi4", 5000 }, { "gemi5", 7500 }, { "gemi6", 10000 }, { "gemi7", 20000 }, { "gemi8", 40000 }, { "gemi9", 70000 }, 
			{ "gemi10", 150000 }, { "ucak1", 5000 }, { "ucak2", 7500 }, { "ucak3", 12000 }, { "ucak4", 20000 }, { "ucak5", 30000 }, 
			{ "ucak6", 50000 }, { "ucak7", 100000 }, { "ucak8", 200000 }, { "ucak9", 400000 }, { "ucak10", 800000 }
		};
		panelUyariIslem = string.Empty;
		altButonHarita = string.Empty;
		bilgiEkranIslem = string.Empty;
		// The three Hareket values start at 1f and the three matching Poz vectors at zero.
		bilgiEkranParaHareket = 1f;
		bilgiEkranAnahtarHareket = 1f;
		bilgiEkranSeviyeHareket = 1f;
		bilgiEkranParaPoz = Vector2.zero;
		bilgiEkranAnahtarPoz = Vector2.zero;
		bilgiEkranSeviyePoz = Vector2.zero;
		sinirEkranOran = 0.3f;
		// Starts with one kamyon and none of the other two groups. Its keys are bare group names,
		// unlike the suffixed keys of the other vehicle tables.
		tasitAlinan = new Dictionary<string, int> () {
			{ "kamyon", 1 }, { "gemi", 0 }, { "ucak", 0 }
		};
		// Each group maps to eleven rows, and the last two rows of every group are identical. In
		// kamyon and ucak, row i (counting from 0) lists park names 1 to i+1. In gemi, row i lists
		// gemi_park2 to gemi_park(i+1), so row 0 has none. The cim, enkaz and toprakparca names
		// drop out as rows grow. For example, kamyon row 3 holds kamyon_park1 to kamyon_park4 and,
		// of the cim names, only cim2. In ucak, ucak_merkez3 appears in rows 0 to 4 and
		// ucak_merkez2 from row 5 on.
		tasitAlinanObjeler = new Dictionary<string, string[][]> () {
			{ "kamyon", new string[][] { 
						new string[]{ "kamyon_park1", "cim1" , "cim2" , "enkaz_kamyon1" , "toprakparca2" }, 
						new string[]{ "kamyon_park1", "kamyon_park2", "cim1" , "cim2" , "enkaz_kamyon1" , "toprakparca2" }, 
						new string[]{ "kamyon_park1", "kamyon_park2", "kamyon_park3", "cim1" , "cim2" , "enkaz_kamyon1" , "toprakparca2" }, 
						new string[]{ "kamyon_park1", "kamyon_park2", "kamyon_park3", "kamyon_park4", "cim2" , "enkaz_kamyon1" , "toprakparca2" }, 
						new string[]{ "kamyon_park1", "kamyon_park2", "kamyon_park3", "kamyon_park4", "kamyon_park5", "enkaz_kamyon1" , "toprakparca2" }, 
						new string[]{ "kamyon_park1", "kamyon_park2", "kamyon_park3", "kamyon_park4", "kamyon_park5", "kamyon_park6" , "enkaz_kamyon1" , "toprakparca2" }, 
						new string[]{ "kamyon_park1", "kamyon_park2", "kamyon_park3", "kamyon_park4", "kamyon_park5", "kamyon_park6", "kamyon_park7" , "enkaz_kamyon1" , "toprakparca2" }, 
						new string[]{ "kamyon_park1", "kamyon_park2", "kamyon_park3", "kamyon_park4", "kamyon_park5", "kamyon_park6", "kamyon_park7", "kamyon_park8" }, 
						new string[]{ "kamyon_park1", "kamyon_park2", "kamyon_park3", "kamyon_park4", "kamyon_park5", "kamyon_park6", "kamyon_park7", "kamyon_park8", "kamyon_park9" }, 
						new string[]{ "kamyon_park1", "kamyon_park2", "kamyon_park3", "kamyon_park4", "kamyon_park5", "kamyon_park6", "kamyon_park7", "kamyon_park8", "kamyon_park9", "kamyon_park10" }, 
						new string[]{ "kamyon_park1", "kamyon_park2", "kamyon_park3", "kamyon_park4", "kamyon_park5", "kamyon_park6", "kamyon_park7", "kamyon_park8", "kamyon_park9", "kamyon_park10" } 
					} 
			}, { "gemi", new string[][] { 
						new string[]{ "enkaz_gemi2" }, 
						new string[]{ "gemi_park2", "enkaz_gemi2" }, 
						new string[]{ "gemi_park2", "gemi_park3", "enkaz_gemi2" }, 
						new string[]{ "gemi_park2", "gemi_park3", "gemi_park4", "enkaz_gemi2" }, 
						new string[]{ "gemi_park2", "gemi_park3", "gemi_park4", "gemi_park5", "enkaz_gemi2" }, 
						new string[]{ "gemi_park2", "gemi_park3", "gemi_park4", "gemi_park5", "gemi_park6", "enkaz_gemi2" }, 
						new string[]{ "gemi_park2", "gemi_park3", "gemi_park4", "gemi_park5", "gemi_park6", "gemi_park7" }, 
						new string[]{ "gemi_park2", "gemi_park3", "gemi_park4", "gemi_park5", "gemi_park6", "gemi_park7", "gemi_park8" }, 
						new string[]{ "gemi_park2", "gemi_park3", "gemi_park4", "gemi_park5", "gemi_park6", "gemi_park7", "gemi_park8", 
										"gemi_park9" }, 
						new string[]{ "gemi_park2", "gemi_park3", "gemi_park4", "gemi_park5", "gemi_park6", "gemi_park7", "gemi_park8", 
										"gemi_park9", "gemi_park10" },
						new string[]{ "gemi_park2", "gemi_park3", "gemi_park4", "gemi_park5", "gemi_park6", "gemi_park7", "gemi_park8", 
										"gemi_park9", "gemi_park10" }
					} 
			}, { "ucak", new string[][] { 
						new string[]{ "ucak_park1", "cim5", "cim6", "cim7", "cim8", "cim9", "cim10", "cim11", "enkaz_ucak1", "toprakparca1", 
										"enkaz_gemi1", "toprakparca3", "ucak_merkez3" }, 
						new string[]{ "ucak_park1", "ucak_park2", "cim6", "cim7", "cim8", "cim9", "cim10", "cim11", "enkaz_ucak1", 
										"toprakparca1", "enkaz_gemi1", "toprakparca3", "ucak_merkez3" }, 
						new string[]{ "ucak_park1", "ucak_park2", "ucak_park3", "cim7", "cim8", "cim9", "cim10", "cim11", "enkaz_ucak1", 
										"toprakparca1", "enkaz_gemi1", "toprakparca3", "ucak_merkez3" }, 
						new string[]{ "ucak_park1", "ucak_park2", "ucak_park3", "ucak_park4", "cim8", "cim9", "cim10", "cim11", 
										"enkaz_ucak1", "toprakparca1", "enkaz_gemi1", "toprakparca3", "ucak_merkez3" }, 
						new string[]{ "ucak_park1", "ucak_park2", "ucak_park3", "ucak_park4", "ucak_park5", "cim8", "cim9", "cim10", "cim11", 
										"enkaz_ucak1", "toprakparca1", "enkaz_gemi1", "toprakparca3", "ucak_merkez3" }, 
						new string[]{ "ucak_park1", "ucak_park2", "ucak_park3", "ucak_park4", "ucak_park5", "ucak_park6", "cim9", "cim10", 
										"cim11", "enkaz_ucak1", "toprakparca1", "enkaz_gemi1", "toprakparca3", "ucak_merkez2" }, 
						new string[]{ "ucak_park1", "ucak_park2", "ucak_park3", "ucak_park4", "ucak_park5", "ucak_park6", "ucak_park7", 
										"cim10", "cim11", "enkaz_gemi1", "toprakparca3", "ucak_merkez2" }, 
						new string[]{ "ucak_park1", "ucak_park2", "ucak_park3", "ucak_park4", "ucak_park5", "ucak_park6", "ucak_park7", 
										"ucak_park8", "cim11", "enkaz_gemi1", "toprakparca3", "ucak_merkez2" }, 
						new string[]{ "ucak_park1", "ucak_park2", "ucak_park3", "ucak_park4", "ucak_park5", "ucak_park6", "ucak_park7", 
										"ucak_park8", "ucak_park9", "ucak_merkez2" }, 
						new string[]{ "ucak_park1", "ucak_park2", "ucak_park3", "ucak_park4", "ucak_park5", "ucak_park6", "ucak_park7", 
										"ucak_park8", "ucak_park9", "ucak_park10", "ucak_merkez2" }, 
						new string[]{ "ucak_park1", "ucak_park2", "ucak_park3", "ucak_park4", "ucak_park5", "ucak_park6", "ucak_park7", 
										"ucak_park8", "ucak_park9", "ucak_park10", "ucak_merkez2" }  
					} 
			}
		};
		// Four prices; minibusAlinan starts at 1.
		minibusFiyat = new int[] { 100, 500, 1000, 5000 };
		minibusAlinan = 1;
		// bolgeFiyat and bolgeSeviye each hold five entries, one fewer than the six region
		// positions, and both rise. The first slot holds 10000 and 5, the last 1000000 and 30.
		// bolgeAlinan starts at 1.
		bolgeFiyat = new int[] { 10000, 50000, 100000, 500000, 1000000 };
		bolgeSeviye = new int[] { 5, 10, 20, 25, 30 };
		bolgeAlinan = 1;
		seviyeKalan = 0.5f;
		seviyeAtladiObje = new string[3];
		seviyeAtladiTasit = string.Empty;
		seviyeGorevTasit = string.Empty;
		// Holds one row of nine ints for each of the 30 vehicle keys, with every value between 0
		// and 8. Neighbours often share identical rows, as kamyon5 to kamyon7 and gemi8 to gemi10
		// do. Every ucak row has 4 in its seventh and eighth places and 0 in its fifth, sixth and
		// ninth.
		gorevGecerliler = new Dictionary<string, int[]> () {
			{ "kamyon1", new int[]{ 1, 3, 1, 1, 0, 0, 1, 1, 0 } }, { "kamyon2", new int[]{ 1, 5, 1, 3, 0, 0, 2, 1, 0 } }, 
			{ "kamyon3", new int[]{ 1, 6, 1, 4, 0, 0, 2, 1, 0 } }, { "kamyon4", new int[]{ 2, 7, 2, 4, 0, 0, 2, 1, 0 } }, 
			{ "kamyon5", new int[]{ 5, 8, 4, 8, 0, 0, 3, 2, 0 } }, { "kamyon6", new int[]{ 5, 8, 4, 8, 0, 0, 3, 2, 0 } }, 
			{ "kamyon7", new int[]{ 5, 8, 4, 8, 0, 0, 3, 2, 0 } }, { "kamyon8", new int[]{ 8, 8, 6, 8, 1, 1, 4, 3, 3 } }, 
			{ "kamyon9", new int[]{ 8, 8, 6, 8, 1, 1, 4, 3, 3 } }, { "kamyon10", new int[]{ 8, 8, 6, 8, 1, 1, 4, 4, 4 } }, 
			{ "gemi1", new int[]{ 1, 4, 1, 2, 0, 0, 2, 1, 0 } }, { "gemi2", new int[]{ 1, 6, 1, 2, 0, 0, 2, 2, 0 } }, 
			{ "gemi3", new int[]{ 1, 6, 1, 2, 0, 0, 3, 2, 0 } }, { "gemi4", new int[]{ 2, 7, 2, 4, 0, 0, 3, 2, 0 } }, 
			{ "gemi5", new int[]{ 4, 8, 2, 2, 1, 2, 4, 3, 3 } }, { "gemi6", new int[]{ 7, 8, 4, 8, 1, 2, 4, 3, 3 } }, 
			{ "gemi7", new int[]{ 7, 8, 4, 8, 1, 2, 4, 3, 3 } }, { "gemi8", new int[]{ 8, 8, 8, 8, 2, 8, 4, 4, 4 } }, 
			{ "gemi9", new int[]{ 8, 8, 8, 8, 2, 8, 4, 4, 4 } }, { "gemi10", new int[]{ 8, 8, 8, 8, 2, 8, 4, 4, 4 } }, 
			{ "ucak1", new int[]{ 1, 2, 1, 1, 0, 0, 4, 4, 0 } }, { "ucak2", new int[]{ 1, 2, 1, 2, 0, 0, 4, 4, 0 } }, 
			{ "ucak3", new int[]{ 1, 2, 1, 2, 0, 0, 4, 4, 0 } }, { "ucak4", new int[]{ 1, 4, 1, 2, 0, 0, 4, 4, 0 } }, 
			{ "ucak5", new int[]{ 2, 6, 1, 4, 0, 0, 4, 4, 0 } }, { "ucak6", new int[]{ 2, 6, 1, 4, 0, 0, 4, 4, 0 } }, 
			{ "ucak7", new int[]{ 3, 8, 3, 5, 0, 0, 4, 4, 0 } }, { "ucak8", new int[]{ 7, 8, 5, 8, 0, 0, 4, 4, 0 } }, 
			{ "ucak9", new int[]{ 7, 8, 5, 8, 0, 0, 4, 4, 0 } }, { "ucak10", new int[]{ 7, 8, 5, 8, 0, 0, 4, 4, 0 } }
		};
		// Holds 24 values laid out as three rows of eight, the count being kargoTurler's three
		// names times eight. Each row rises, and the rows overlap: 60 through 1800 appear in both
		// the first and second rows, and 1200 through 3600 in both the second and third.
		kargoSure = new int[] { 20, 40, 60, 120, 300, 600, 1200, 1800,  
			60, 120, 300, 600, 1200, 1800, 2700, 3600, 
			1200, 1800, 2700, 3600, 4500, 5400, 6300, 7200 };
		kargoTurler = new string[] { "koli", "tahta", "konteyner" };
		// Two int arrays of five slots each, all starting at 0.
		tamirObjeTasitListe = new int[5];
		tamirObjTasitDepodaOlan = new int[5];
		// Keys run from 1 to 6, not from 0. Together they list 46 names (8, 10, 7, 11, 3 and 7 per
		// key), and no name appears under two keys.
		ticaretObjeBolgeler = new Dictionary<int, string[]> () {
			{ 1, new string[]{ "pamuk", "plastik", "demir", "boya", "dogalgaz", "tahta", "yun", "odun" } }, 
			{ 2, new string[]{ "ipek", "kaucuk", "kum", "pamukkumas", "yunkumas", "ipekkumas", "pamukiplik", "yuniplik", "ipekiplik", "sunger" } }, 
			{ 3, new string[]{ "derikumas", "deri", "kaztuyu", "karton", "kagit", "yosun", "petrol" } }, 
			{ 4, new string[]{ "civi", "kablo", "cam", "bakir", "aluminyum", "demirprofil", "bakirprofil", "aluminyumprofil", "cimento", "kil", 
										"cakil" } }, 
			{ 5, new string[]{ "bor", "inci", "dogaltas" } }, { 6, new string[]{ "mermer", "komur", "tugla", "altin", "elmas", "yakut", "gumus" } }
		};
		// Holds exactly the 46 names listed in ticaretObjeBolgeler, each with a price, so a name
		// added there needs an entry here too. Prices range from 10 (pamuk, plastik, demir and
		// others) up to 1200 for elmas.
		ticaretObjeFiyatlar = new Dictionary<string, int> () {
			{ "pamuk", 10 }, { "plastik", 10 }, { "demir", 10 }, { "boya", 30 }, { "dogalgaz", 60 }, { "tahta", 40 }, { "yun", 10 }, { "odun", 20 }, 
			{ "ipek", 30 }, { "kaucuk", 20 }, { "kum", 10 }, { "pamukkumas", 30 }, { "yunkumas", 30 }, { "ipekkumas", 60 }, { "pamukiplik", 40 }, 
			{ "yuniplik", 40 }, { "ipekiplik", 100 }, { "sunger", 40 }, { "derikumas", 80 }, { "deri", 40 }, { "kaztuyu", 100 }, { "karton", 60 }, 
			{ "kagit", 30 }, { "yosun", 20 }, { "petrol", 40 }, { "civi", 60 }, { "kablo", 80 }, { "cam", 40 }, { "bakir", 40 }, { "aluminyum", 30 }, 
			{ "demirprofil", 30 }, { "bakirprofil", 60 }, { "aluminyumprofil", 50 }, { "cimento", 30 }, { "kil", 40 }, { "cakil", 20 }, { "mermer", 120 }, 
			{ "komur", 100 }, { "tugla", 80 }, { "altin", 800 }, { "elmas", 1200 }, { "yakut", 1000 }, { "gumus", 300 }, { "bor", 100 }, { "inci", 600 }, 
			{ "dogaltas", 400 }
		};
		// Uses the same 30 vehicle keys, each with its own new array whose elements start null.
		// Only the length is set here, from 2 for ucak1 up to 30 for gemi10; filling one array
		// leaves the others untouched.
		ticaretTasitDepoObje = new Dictionary<string, string[]> () {
			{ "kamyon1", new string[4] }, { "kamyon2", new string[6] }, { "kamyon3", new string[6] }, { "kamyon4", new string[6] }, 
			{ "kamyon5", new string[10] }, { "kamyon6", new string[10] }, { "kamyon7", new string[10] }, { "kamyon8", new string[20] }, 
			{ "kamyon9", new string[20] }, { "kamyon10", new string[20] }, { "gemi1", new string[4] }, { "gemi2", new string[6] }, 
			{ "gemi3", new string[8] }, { "gemi4", new string[10] }, { "gemi5", new string[12] }, { "gemi6", new string[14] }, 
			{ "gemi7", new string[16] }, { "gemi8", new string[20] }, { "gemi9", new string[25] }, { "gemi10", new string[30] }, 
			{ "ucak1", new string[2] }, { "ucak2", new string[3] }, { "ucak3", new string[4] }, { "ucak4", new string[5] }, 
			{ "ucak5", new string[6] }, { "ucak6", new string[7] }, { "ucak7", new string[8] }, { "ucak8", new string[10] }, 
			{ "ucak9", new string[12] }, { "ucak10", new string[14] }
		};
		// 80 slots, equal to the largest key of ticaretDepoFiyat. ticaretDepoAlinan starts at 20.
		ticaretDepoObjeler = new string[80];
		ticaretDepoAlinan = 20;
		// Keys run from 30 to 80 in steps of 10: the first is ticaretDepoAlinan's starting 20 plus
		// 10, and the last equals ticaretDepoObjeler's length. Values rise from 500 to 100000. An
		// indexer lookup with 20 or 90 would throw KeyNotFoundException.
		ticaretDepoFiyat = new Dictionary<int, int> () {
			{ 30, 500 }, { 40, 1000 }, { 50, 5000 }, { 60, 10000 }, { 70, 50000 }, { 80, 100000 }
		};
		// Both are untyped ArrayLists, so items come back as object and need a cast; both start
		// empty.
		depoListe = new ArrayList ();
		depoListesay = new ArrayList ();
		// Four arrays of six slots each; the string arrays start with null elements and the int
		// arrays with 0.
		ticaretSatisObjeler = new string[6];
		ticaretSatisObjelerSay = new int[6];
		ticaretSatisObjelerSure = new string[6];
		ticaretSatisObjelerDepodaOlan = new int[6];
		// Per-vehicle position offsets keyed like the tables above; objeGosterTasitBoy below holds a
		// matching float for each key. Both must gain an entry whenever a vehicle is added.
		objeGosterTasitPoz = new Dictionary<string, Vector3> () {
			{ "kamyon1", new Vector3 (0f, -0.056f) }, { "kamyon2", new Vector3 (-0.1f, -0.065f) }, { "kamyon3", new Vector3 (-0.2f, -0.08f) }, 
			{ "kamyon4", new Vector3 (-0.114f, -0.06f) }, { "kamyon5", new Vector3 (0.25f, -0.05f) }, { "kamyon6", new Vector3 (0.15f, -0.055f) }, 
			{ "kamyon7", new Vector3 (0.21f, -0.055f) }, { "kamyon8", new Vector3 (0.217f, -0.06f) }, { "kamyon9", new Vector3 (0.2f, -0.045f) }, 
			{ "kamyon10", new Vector3 (0.3f, -0.035f) }, { "gemi1", new Vector3 (0f, 0f) }, { "gemi2", new Vector3 (0.253f, 0f) }, 
			{ "gemi3", new Vector3 (0.236f, 0f) }, { "gemi4", new Vector3 (0.18f, 0f) }, { "gemi5", new Vector3 (0f, 0f) }, 
			{ "gemi6", new Vector3 (0.05f, 0f) }, { "gemi7", new Vector3 (0f, 0f) }, { "gemi8", new Vector3 (-0.1f, 0f) }, 
			{ "gemi9", new Vector3 (0f, 0f) }, { "gemi10", new Vector3 (0.05f, 0f) }, { "ucak1", new Vector3 (0f, -0.016f) }, 
			{ "ucak2", new Vector3 (0f, -0.03f) }, { "ucak3", new Vector3 (0f, -0.03f) }, { "ucak4", new Vector3 (0f, -0.007f) }, 
			{ "ucak5", new Vector3 (0.16f, -0.08f) }, { "ucak6", new Vector3 (0, -0.075f) }, { "ucak7", new Vector3 (0.15f, -0.059f) }, 
			{ "ucak8", new Vector3 (0.25f, -0.045f) }, { "ucak9", new Vector3 (0.1f, 0f) }, { "ucak10", new Vector3 (0.2f, 0.035f) }
		};
		// Keys match objeGosterTasitPoz one for one. Values broadly shrink as the suffix grows,
		// from 12f for kamyon1, gemi1 and ucak1 down to 2.8f for gemi10. Every Vector3 in
		// objeGosterTasitPoz is built from two arguments, so its z is 0.
		objeGosterTasitBoy = new Dictionary<string, float> () {
			{ "kamyon1", 12f }, { "kamyon2", 11f }, { "kamyon3", 11f }, { "kamyon4", 11f }, { "kamyon5", 9f }, { "kamyon6", 8f }, 
			{ "kamyon7", 8f }, { "kamyon8", 5.5f }, { "kamyon9", 5.5f }, { "kamyon10", 5f }, { "gemi1", 12f }, { "gemi2", 10f }, 
			{ "gemi3", 9f }, { "gemi4", 9f }, { "gemi5", 6.5f }, { "gemi6", 5.5f }, { "gemi7", 6f }, { "gemi8", 3.2f }, { "gemi9", 4f }, 
			{ "gemi10", 2.8f }, { "ucak1", 12f }, { "ucak2", 12f }, { "ucak3", 12f }, { "ucak4", 12f }, { "ucak5", 8f }, { "ucak6", 8.5f }, 
			{ "ucak7", 8f }, { "ucak8", 6.4f }, { "ucak9", 7f }, { "ucak10", 7f }
		};
		// Both fork positions start at Vector3.zero.
		objeForkTasitPoz = Vector3.zero;
		objeForkKargoPoz = Vector3.zero;
		// default(Rect) sets x, y, width and height all to 0.
		onRect = default(Rect);
		ogreticiOkAnimasyonYukari = true;
		// One slot, null until assigned.
		yukleYazi = new string[1];
		// mousePoz, mouse2Poz and mDeltaBas all start at Vector2.zero.
		mousePoz = Vector2.zero;
		mouse2Poz = Vector2.zero;
		// Two flags, both starting false.
		sanalDokunTik = new bool[2];
		mDeltaBas = Vector2.zero;
	}
}
