/*
 * Loads enemy level and track length tables at scene start and copies them into the static arrays
 * of AiLvl. Start first asks one server whether the session counts as online, then downloads a
 * JSON table. Online, Processjson parses the table into the private arrays, and the tier method
 * and Lenght store any changed values in PlayerPrefs before publishing them. Offline, nothing is
 * parsed and the same methods only read what PlayerPrefs already hold, after defaults are seeded
 * on a first run. RandomStartRace.lvlEnemy picks which one of the three level tiers is loaded,
 * while track lengths are loaded on every path.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class EnemyDifficyli : MonoBehaviour
{
	/// <summary>
	/// Root of the last parsed response; only Processjson reads from it.
	/// </summary>
	private JsonData lvlData;
	/// <summary>
	/// Endpoint whose response text Processjson parses as the level table.
	/// </summary>
	private string jsonUrl = "http://levels.example/BTL2/BTL2.php";
	/// <summary>
	/// Endpoint whose response must be exactly "inetTrue" for the session to count as online.
	/// </summary>
	string internetActive = "http://levels.example/BTL2/inet.php";
	/// <summary>
	/// Server values for the eight enemies of each tier. Index 0 to 7 maps to the PlayerPrefs keys
	/// ending _1 to _8, and the arrays stay all zero unless Processjson runs.
	/// </summary>
	private int[] low = new int[8];
	private int[] medium = new int[8];
	private int[] high = new int[8];
	/// <summary>
	/// Server track lengths, two per tier, stored under lenght_&lt;tier&gt;_1 and _2 and published
	/// to AiLvl.lenght slots 0 to 5 in the order low, medium, high.
	/// </summary>
	private int lengt_low_1;
	private int lengt_low_2;
	private int lenght_medium_1;
	private int lenght_medium_2;
	private int lenght_high_1;
	private int lenght_high_2;
	/// <summary>
	/// Set once in Start. The tier methods and Lenght use it to tell the online path, where they
	/// write server values, from the offline path, where they only read.
	/// </summary>
	private bool internet;

	IEnumerator Start ()
	{
                // The reachability check is awaited first, so internet is set before any method
                // that reads it can run.
                WWW activeWWW = new WWW(internetActive);
		yield return activeWWW;
		// Any other response text leaves the session offline.
		if (activeWWW.text == "inetTrue") {
			internet = true;
		}else{
			internet = false;		
		}
					
				
				// The table is downloaded even when offline, but its text is only used on the
				// online path.
				WWW wwwJson = new WWW (jsonUrl);
				yield return wwwJson;
				if(internet)
				{
				// Processjson also runs the tier and length methods, so the online path skips the
				// dispatch below. If int.Parse throws on a non-integer field, this coroutine ends
				// before FirstRace is set.
				Processjson(wwwJson.text);
				// Marks stored values as present, so a later offline start skips default seeding.
				PlayerPrefs.SetInt ("FirstRace", 1);	
					print ("conected");
				}else{
		print ("not conected");
		// FirstRace 0 means no race has stored values yet. Offline, the arrays and length fields
		// are still all zero, so each check passes where nothing is stored yet and writes
		// the default 50 for levels and 10 or 30 for lengths.
		if (PlayerPrefs.GetInt ("FirstRace") == 0) {
						if(PlayerPrefs.GetInt ("LvlLow_1") == low [0]){
						PlayerPrefs.SetInt ("LvlLow_1", 50);
						}
						if (PlayerPrefs.GetInt ("LvlLow_2") == low [1]) {
								PlayerPrefs.SetInt ("LvlLow_2", 50);
						}
						if (PlayerPrefs.GetInt ("LvlLow_3") == low [2]) {
								PlayerPrefs.SetInt ("LvlLow_3", 50);
						}
						if (PlayerPrefs.GetInt ("LvlLow_4") == low [3]) {
								PlayerPrefs.SetInt ("LvlLow_4", 50);
						}
						if (PlayerPrefs.GetInt ("LvlLow_5") == low [4]) {
								PlayerPrefs.SetInt ("LvlLow_5", 50);
						}
						if (PlayerPrefs.GetInt ("LvlLow_6") == low [5]) {
								PlayerPrefs.SetInt ("LvlLow_6", 50);
						}
						if (PlayerPrefs.GetInt ("LvlLow_7") == low [6]) {
								PlayerPrefs.SetInt ("LvlLow_7", 50);
						}
						if (PlayerPrefs.GetInt ("LvlLow_8") == low [7]) {
								PlayerPrefs.SetInt ("LvlLow_8", 50);
						}
						if (PlayerPrefs.GetInt ("lenght_low_1") == lengt_low_1) {
								PlayerPrefs.SetInt ("lenght_low_1", 10);
						}
						if (PlayerPrefs.GetInt ("lenght_medium_1") == lenght_medium_1) {
								PlayerPrefs.SetInt ("lenght_medium_1", 10);
						}
						if (PlayerPrefs.GetInt ("lenght_high_1") == lenght_high_1) {
								PlayerPrefs.SetInt ("lenght_high_1", 10);
						}
						if (PlayerPrefs.GetInt ("lenght_low_2") == lengt_low_2) {
								PlayerPrefs.SetInt ("lenght_low_2", 30);
						}
						if (PlayerPrefs.GetInt ("lenght_medium_2") == lenght_medium_2) {
								PlayerPrefs.SetInt ("lenght_medium_2", 10);
						}
						if (PlayerPrefs.GetInt ("lenght_high_2") == lenght_high_2) {
								PlayerPrefs.SetInt ("lenght_high_2", 10);
						}
							// Set after seeding, so later offline starts keep whatever is stored
							// instead of reseeding.
							PlayerPrefs.SetInt ("FirstRace", 1);
				}
					// One tier is loaded when lvlEnemy is 0, 1 or 2. Any other value loads no tier
					// of AiLvl, but lengths still load.
					if (RandomStartRace.lvlEnemy == 0) {
						LowLvl ();		
					}
					if (RandomStartRace.lvlEnemy == 1) {
						MediumLvl ();
					}
					if (RandomStartRace.lvlEnemy == 2) {
						HighLvl ();	
					}
					Lenght ();	
				}
		}
	private void Processjson(string jsonString)
	{
						// JsonMapper.ToObject builds a JsonData tree. Each field below is read as
						// text and passed to int.Parse, so a field holding 45 gives 45 and a
						// non-integer one throws FormatException.
						lvlData = JsonMapper.ToObject (jsonString);
						string activeState = lvlData ["internetActive"].ToString ();
						// Fields low_1 to low_8 fill low[0] to low[7]. The medium and high blocks
						// use the same one-based to zero-based mapping.
						low [0] = int.Parse (lvlData ["low_1"].ToString ());
						low [1] = int.Parse (lvlData ["low_2"].ToString ());
						low [2] = int.Parse (lvlData ["low_3"].ToString ());
						low [3] = int.Parse (lvlData ["low_4"].ToString ());
						low [4] = int.Parse (lvlData ["low_5"].ToString ());
						low [5] = int.Parse (lvlData ["low_6"].ToString ());
						low [6] = int.Parse (lvlData ["low_7"].ToString ());
						low [7] = int.Parse (lvlData ["low_8"].ToString ());
						medium [0] = int.Parse (lvlData ["medium_1"].ToString ());
						medium [1] = int.Parse (lvlData ["medium_2"].ToString ());
						medium [2] = int.Parse (lvlData ["medium_3"].ToString ());
						medium [3] = int.Parse (lvlData ["medium_4"].ToString ());
						medium [4] = int.Parse (lvlData ["medium_5"].ToString ());
						medium [5] = int.Parse (lvlData ["medium_6"].ToString ());
						medium [6] = int.Parse (lvlData ["medium_7"].ToString ());
						medium [7] = int.Parse (lvlData ["medium_8"].ToString ());
						high [0] = int.Parse (lvlData ["high_1"].ToString ());
						high [1] = int.Parse (lvlData ["high_2"].ToString ());
						high [2] = int.Parse (lvlData ["high_3"].ToString ());
						high [3] = int.Parse (lvlData ["high_4"].ToString ());
						high [4] = int.Parse (lvlData ["high_5"].ToString ());
						high [5] = int.Parse (lvlData ["high_6"].ToString ());
						high [6] = int.Parse (lvlData ["high_7"].ToString ());
						high [7] = int.Parse (lvlData ["high_8"].ToString ());
						// Each length field feeds a PlayerPrefs key spelled differently, e.g.
						// lenghtLow_1 ends up under lenght_low_1 in Lenght.
						lengt_low_1 = int.Parse (lvlData ["lenghtLow_1"].ToString ());
						lengt_low_2 = int.Parse (lvlData ["lenghtLow_2"].ToString ());
						lenght_medium_1 = int.Parse (lvlData ["lenghtMedium_1"].ToString ());
						lenght_medium_2 = int.Parse (lvlData ["lenghtMedium_2"].ToString ());
						lenght_high_1 = int.Parse (lvlData ["lenghtHigh_1"].ToString ());
						lenght_high_2 = int.Parse (lvlData ["lenghtHigh_2"].ToString ());
						// Reached only from the online path, so internet is true here and the
						// called methods store these fresh values before publishing them.
						if (RandomStartRace.lvlEnemy == 0) {
							LowLvl ();		
						}
						if (RandomStartRace.lvlEnemy == 1) {
							MediumLvl ();
						}
						if (RandomStartRace.lvlEnemy == 2) {
							HighLvl ();	
						}
						Lenght ();
	}

	/// <summary>
	/// Online, copies each server length into PlayerPrefs where it differs; then, on either path,
	/// loads all six stored lengths into AiLvl.lenght. Example: stored lenght_low_2 is 30 and the
	/// server sends 40, so 40 is written and AiLvl.lenght[1] becomes 40; offline it would stay 30.
	/// </summary>
	private void Lenght()
	{
		if (internet) {
			//============================================ длина трассы
				if (PlayerPrefs.GetInt ("lenght_low_1") != lengt_low_1) {
						PlayerPrefs.SetInt ("lenght_low_1", lengt_low_1);
						print ("write");
				} 
				if (PlayerPrefs.GetInt ("lenght_low_2") != lengt_low_2) {
						PlayerPrefs.SetInt ("lenght_low_2", lengt_low_2);
						print ("write");
				} 
				if (PlayerPrefs.GetInt ("lenght_medium_1") != lenght_medium_1) {
						PlayerPrefs.SetInt ("lenght_medium_1", lenght_medium_1);
						print ("write");
				}
				if (PlayerPrefs.GetInt ("lenght_medium_2") != lenght_medium_2) {
						PlayerPrefs.SetInt ("lenght_medium_2", lenght_medium_2);
						print ("write");
				} 
				if (PlayerPrefs.GetInt ("lenght_high_1") != lenght_high_1) {
						PlayerPrefs.SetInt ("lenght_high_1", lenght_high_1);
						print ("write");
				} 
				if (PlayerPrefs.GetInt ("lenght_high_2") != lenght_high_2) {
						PlayerPrefs.SetInt ("lenght_high_2", lenght_high_2);
						print ("write");
				} 
		}
				// Reading back from PlayerPrefs instead of the fields lets both paths publish the
				// same way; a key that was never stored reads as 0.
				AiLvl.lenght [0] = PlayerPrefs.GetInt ("lenght_low_1");
				AiLvl.lenght [1] = PlayerPrefs.GetInt ("lenght_low_2");
				AiLvl.lenght [2] = PlayerPrefs.GetInt ("lenght_medium_1");
				AiLvl.lenght [3] = PlayerPrefs.GetInt ("lenght_medium_2");
				AiLvl.lenght [4] = PlayerPrefs.GetInt ("lenght_high_1");
				AiLvl.lenght [5] = PlayerPrefs.GetInt ("lenght_high_2");
				print ("lenght set lvl enemy");
			}

    /// <summary>
    /// Same write-then-publish pattern as Lenght, for the keys LvlLow_1 to LvlLow_8 and AiLvl.low.
    /// Offline these keys hold the values of the last online run or the defaults seeded in Start.
    /// </summary>
    private void LowLvl() 
	{
		if (internet) {
			//============================================ уровеь
			if (PlayerPrefs.GetInt ("LvlLow_1") != low [0]) {
					PlayerPrefs.SetInt ("LvlLow_1", low [0]);
			}
			if (PlayerPrefs.GetInt ("LvlLow_2") != low [1]) {
					PlayerPrefs.SetInt ("LvlLow_2", low [1]);
			} 
			if (PlayerPrefs.GetInt ("LvlLow_3") != low [2]) {
					PlayerPrefs.SetInt ("LvlLow_3", low [2]);
			}
			if (PlayerPrefs.GetInt ("LvlLow_4") != low [3]) {
					PlayerPrefs.SetInt ("LvlLow_4", low [3]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlLow_5") != low [4]) {
					PlayerPrefs.SetInt ("LvlLow_5", low [4]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlLow_6") != low [5]) {
					PlayerPrefs.SetInt ("LvlLow_6", low [5]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlLow_7") != low [6]) {
					PlayerPrefs.SetInt ("LvlLow_7", low [6]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlLow_8") != low [7]) {
					PlayerPrefs.SetInt ("LvlLow_8", low [7]);
					print ("write");
			} 
		}
				AiLvl.low [0] = PlayerPrefs.GetInt ("LvlLow_1");
				AiLvl.low [1] = PlayerPrefs.GetInt ("LvlLow_2");
				AiLvl.low [2] = PlayerPrefs.GetInt ("LvlLow_3");
				AiLvl.low [3] = PlayerPrefs.GetInt ("LvlLow_4");
				AiLvl.low [4] = PlayerPrefs.GetInt ("LvlLow_5");
				AiLvl.low [5] = PlayerPrefs.GetInt ("LvlLow_6");
				AiLvl.low [6] = PlayerPrefs.GetInt ("LvlLow_7");
				AiLvl.low [7] = PlayerPrefs.GetInt ("LvlLow_8");
				print ("low set lvl enemy");
		    }

    /// <summary>
    /// Medium-tier version of LowLvl, using LvlMedium_1 to _8 and AiLvl.medium. Start seeds no
    /// medium keys, so offline, before any online run has stored them, they publish as 0.
    /// </summary>
    private void MediumLvl()
	{
		if (internet) {
			if (PlayerPrefs.GetInt ("LvlMedium_1") != medium [0]) {
					PlayerPrefs.SetInt ("LvlMedium_1", medium [0]);
			} 
			if (PlayerPrefs.GetInt ("LvlMedium_2") != medium [1]) {
					PlayerPrefs.SetInt ("LvlMedium_2", medium [1]);
			} 
			if (PlayerPrefs.GetInt ("LvlMedium_3") != medium [2]) {
					PlayerPrefs.SetInt ("LvlMedium_3", medium [2]);
			} 
			if (PlayerPrefs.GetInt ("LvlMedium_4") != medium [3]) {
					PlayerPrefs.SetInt ("LvlMedium_4", medium [3]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlMedium_5") != medium [4]) {
					PlayerPrefs.SetInt ("LvlMedium_5", medium [4]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlMedium_6") != medium [5]) {
					PlayerPrefs.SetInt ("LvlMedium_6", medium [5]);
					print ("write");
			}
			if (PlayerPrefs.GetInt ("LvlMedium_7") != medium [6]) {
					PlayerPrefs.SetInt ("LvlMedium_7", medium [6]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlMedium_8") != medium [7]) {
					PlayerPrefs.SetInt ("LvlMedium_8", medium [7]);
					print ("write");
			} 
		}
				AiLvl.medium [0] = PlayerPrefs.GetInt ("LvlMedium_1");
				AiLvl.medium [1] = PlayerPrefs.GetInt ("LvlMedium_2");
				AiLvl.medium [2] = PlayerPrefs.GetInt ("LvlMedium_3");
				AiLvl.medium [3] = PlayerPrefs.GetInt ("LvlMedium_4");
				AiLvl.medium [4] = PlayerPrefs.GetInt ("LvlMedium_5");
				AiLvl.medium [5] = PlayerPrefs.GetInt ("LvlMedium_6");
				AiLvl.medium [6] = PlayerPrefs.GetInt ("LvlMedium_7");
				AiLvl.medium [7] = PlayerPrefs.GetInt ("LvlMedium_8");
				print ("medium set lvl enemy");
		    }

	/// <summary>
	/// High-tier version of LowLvl, using LvlHigh_1 to _8 and AiLvl.high. Like the medium keys,
	/// these are not seeded offline.
	/// </summary>
	private void HighLvl() 
	{
		if (internet) {
			if (PlayerPrefs.GetInt ("LvlHigh_1") != high [0]) {
					PlayerPrefs.SetInt ("LvlHigh_1", high [0]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlHigh_2") != high [1]) {
					PlayerPrefs.SetInt ("LvlHigh_2", high [1]);
					print ("write");
			}
			if (PlayerPrefs.GetInt ("LvlHigh_3") != high [2]) {
					PlayerPrefs.SetInt ("LvlHigh_3", high [2]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlHigh_4") != high [3]) {
					PlayerPrefs.SetInt ("LvlHigh_4", high [3]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlHigh_5") != high [4]) {
					PlayerPrefs.SetInt ("LvlHigh_5", high [4]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlHigh_6") != high [5]) {
					PlayerPrefs.SetInt ("LvlHigh_6", high [5]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlHigh_7") != high [6]) {
					PlayerPrefs.SetInt ("LvlHigh_7", high [6]);
					print ("write");
			} 
			if (PlayerPrefs.GetInt ("LvlHigh_8") != high [7]) {
					PlayerPrefs.SetInt ("LvlHigh_8", high [7]);
					print ("write");
			} 
		}
				AiLvl.high[0] = PlayerPrefs.GetInt ("LvlHigh_1");
				AiLvl.high[1] = PlayerPrefs.GetInt ("LvlHigh_2");
				AiLvl.high[2] = PlayerPrefs.GetInt ("LvlHigh_3");
				AiLvl.high[3] = PlayerPrefs.GetInt ("LvlHigh_4");
				AiLvl.high[4] = PlayerPrefs.GetInt ("LvlHigh_5");
				AiLvl.high[5] = PlayerPrefs.GetInt ("LvlHigh_6");
				AiLvl.high[6] = PlayerPrefs.GetInt ("LvlHigh_7");
				AiLvl.high[7] = PlayerPrefs.GetInt ("LvlHigh_8");
				print ("high set lvl enemy");
		    }
}
