/*
 * Tracks the player's level from the stored reputation total and shows it on a fill bar and two
 * texts. Start waits one second and then runs _start, which other code can rerun through the
 * static UpdateRp after the total changes. _start reads the total, lets IndexLvl pick one of
 * thirty bands, and then may open a garage offer canvas from a fixed chain of stages. IndexLvl
 * publishes the level and its band through static fields and schedules a prize canvas the first
 * time each reached level is seen. Shown-once state lives in ZPlayerPrefs flags, so it persists
 * across runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class RpManager : MonoBehaviour
{
	/// <summary>
	/// Image whose fillAmount IndexLvl sets to the share of the current band already earned.
	/// </summary>
	public Image barLvl;

	/// <summary>
	/// Shows the reputation total rounded to a whole number.
	/// </summary>
	public Text textRp;

	/// <summary>
	/// Shows the current level number as text, from "0" to "29".
	/// </summary>
	public Text textLvl;

	/// <summary>
	/// Level handed to the prize canvas; it is set just before StartPrize is scheduled and read
	/// when StartPrize fires one second later.
	/// </summary>
	private int lvl;

	/// <summary>
	/// Current level, 0 to 29, written by IndexLvl for other code to read.
	/// </summary>
	public static int lvlPlayer;

	/// <summary>
	/// Set in Awake; UpdateRp calls through it, so an RpManager must have woken before UpdateRp is
	/// used.
	/// </summary>
	public static RpManager instanse;

	/// <summary>
	/// Reputation at which the current band starts, for example 8000 at level 4.
	/// </summary>
	public static float rp_1;

	/// <summary>
	/// Width of the current band in reputation; the band ends at rp_1 + rp_2, e.g. 8000 + 5000 =
	/// 13000 at level 4.
	/// </summary>
	public static float rp_2;

	private void Awake()
	{
		instanse = this;
	}

	private void Start()
	{
		// Invoke calls _start by name after one second, so GPGamesLogin.SaveCloud on the next line
		// runs before the level and texts are first filled in.
		base.Invoke("_start", 1f);
		GPGamesLogin.SaveCloud();
	}

	/// <summary>
	/// Refreshes the level display and the offers from the stored total; it runs on the delayed
	/// start and on every UpdateRp call, and each canvas it opens is guarded by a stored flag that
	/// is set right after the canvas is opened.
	/// </summary>
	public void _start()
	{
		// Runs before any ZPlayerPrefs read in this class, since IndexLvl and the checks below all
		// read through it.
		ZPlayerPrefs.Initialize("PREFS_PASSWORD", "PREFS_SALT");
		// IndexLvl runs first, so the bar, the level text, the static band fields and any level
		// prize are updated before the offer checks.
		IndexLvl();
		// F0 rounds to no decimals, so 9499.6 shows as 9500.
		textRp.text = ZPlayerPrefs.GetFloat("ReputationPoints").ToString("F0");
		// Offer chain: kit above 9500, first gold car above 19900 once the kit flag is set, second
		// gold car above 29330 once the first gold flag is set. The checks run from the last stage
		// to the first, so a stage whose prerequisite flag is set later in the same call is not
		// reached until a later call. Example: at 30000 with no flags set, this call only sets
		// KitOnce.
		if (ZPlayerPrefs.GetFloat("ReputationPoints") > 29330f && ZPlayerPrefs.GetFloat("GoldCar_2Once") == 0f && ZPlayerPrefs.GetFloat("GoldCar_1Once") == 1f)
		{
			LoadGold_2();
			ZPlayerPrefs.SetInt("GoldCar_2Once", 1);
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") > 19900f && ZPlayerPrefs.GetFloat("GoldCar_1Once") == 0f && ZPlayerPrefs.GetFloat("KitOnce") == 1f)
		{
			LoadGold_1();
			ZPlayerPrefs.SetInt("GoldCar_1Once", 1);
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") > 9500f && ZPlayerPrefs.GetFloat("KitOnce") == 0f)
		{
			// The kit flag is set even when the Junior flag is nonzero, so the kit canvas is
			// skipped yet the gold stages, which wait on this flag, can follow.
			if (ZPlayerPrefs.GetFloat("Junior") == 0f)
			{
				LoadKit();
			}
			ZPlayerPrefs.SetInt("KitOnce", 1);
		}
	}

	/// <summary>
	/// Static entry point for other code after the reputation total changes; it reruns _start at
	/// once on the instance from Awake, without the one-second delay.
	/// </summary>
	public static void UpdateRp()
	{
		instanse._start();
	}

	/// <summary>
	/// Invoked by name one second after IndexLvl flags a new level; opens the prize canvas for the
	/// level stored in lvl.
	/// </summary>
	private void StartPrize()
	{
		// Frees assets nothing references before the prize prefab is loaded from Resources.
		Resources.UnloadUnusedAssets();
		Instantiate((GameObject)Resources.Load("UI/PrizeRandom/CanvasPrize", typeof(GameObject)), new Vector3(394.5f, 222f, 0f), new Quaternion(0f, 0f, 0f, 0f)).GetComponent<RandomPrize>().lvl = lvl;
	}

	/// <summary>
	/// Maps the stored total to one of thirty bands, levels 0 to 29. Bands are half-open [start,
	/// start + width) and do not overlap, so a total matches one branch. Widths are 1000 for levels
	/// 0 and 1, 2000 for level 2, 4000 for level 3, then 5000 at level 4, growing by 1000 per level
	/// up to 30000 at level 29. The bar fill is (total - start) / width; e.g. 10500 lies in level 4
	/// [8000, 13000), giving (10500 - 8000) / 5000 = 0.5.
	/// </summary>
	private void IndexLvl()
	{
		// Level 0 reports no achievement and has no prize flag.
		if (ZPlayerPrefs.GetFloat("ReputationPoints") < 1000f)
		{
			barLvl.fillAmount = ZPlayerPrefs.GetFloat("ReputationPoints") / 1000f;
			rp_1 = 0f;
			rp_2 = 1000f;
			textLvl.text = "0";
			lvlPlayer = 0;
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 1000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 2000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 1000f) / 1000f;
			textLvl.text = "1";
			lvlPlayer = 1;
			rp_1 = 1000f;
			rp_2 = 1000f;
			// Prize flag per level: the prize is scheduled and the flag set the first time this
			// band is seen, so later calls at the same level skip it. Only the band of the current
			// total is checked, so a level passed over between two calls, say from 1500 straight
			// to 4500, never gets its prize.
			if (ZPlayerPrefs.GetInt("RpPrize_1") == 0)
			{
				lvl = 1;
				// Delayed by one second; lvl keeps this value for StartPrize unless another call
				// changes it first.
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_1", 1);
			}
			// Reported at 100 on every call while the total is in this band; the empty callback
			// discards the result.
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_1", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 2000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 4000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 2000f) / 2000f;
			textLvl.text = "2";
			lvlPlayer = 2;
			rp_1 = 2000f;
			rp_2 = 2000f;
			if (ZPlayerPrefs.GetInt("RpPrize_2") == 0)
			{
				lvl = 2;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_2", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_2", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 4000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 8000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 4000f) / 4000f;
			textLvl.text = "3";
			lvlPlayer = 3;
			rp_1 = 4000f;
			rp_2 = 4000f;
			if (ZPlayerPrefs.GetInt("RpPrize_3") == 0)
			{
				lvl = 3;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_3", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_3", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 8000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 13000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 8000f) / 5000f;
			textLvl.text = "4";
			lvlPlayer = 4;
			rp_1 = 8000f;
			rp_2 = 5000f;
			if (ZPlayerPrefs.GetInt("RpPrize_4") == 0)
			{
				lvl = 4;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_4", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_4", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 13000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 19000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 13000f) / 6000f;
			textLvl.text = "5";
			lvlPlayer = 5;
			rp_1 = 13000f;
			rp_2 = 6000f;
			if (ZPlayerPrefs.GetInt("RpPrize_5") == 0)
			{
				lvl = 5;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_5", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_5", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 19000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 26000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 19000f) / 7000f;
			textLvl.text = "6";
			lvlPlayer = 6;
			rp_1 = 19000f;
			rp_2 = 7000f;
			if (ZPlayerPrefs.GetInt("RpPrize_6") == 0)
			{
				lvl = 6;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_6", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_6", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 26000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 34000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 26000f) / 8000f;
			textLvl.text = "7";
			lvlPlayer = 7;
			rp_1 = 26000f;
			rp_2 = 8000f;
			if (ZPlayerPrefs.GetInt("RpPrize_7") == 0)
			{
				lvl = 7;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_7", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_7", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 34000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 43000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 34000f) / 9000f;
			textLvl.text = "8";
			lvlPlayer = 8;
			rp_1 = 34000f;
			rp_2 = 9000f;
			if (ZPlayerPrefs.GetInt("RpPrize_8") == 0)
			{
				lvl = 8;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_8", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_8", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 43000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 53000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 43000f) / 10000f;
			textLvl.text = "9";
			lvlPlayer = 9;
			rp_1 = 43000f;
			rp_2 = 10000f;
			if (ZPlayerPrefs.GetInt("RpPrize_9") == 0)
			{
				lvl = 9;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_9", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_9", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 53000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 64000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 53000f) / 11000f;
			textLvl.text = "10";
			lvlPlayer = 10;
			rp_1 = 53000f;
			rp_2 = 11000f;
			if (ZPlayerPrefs.GetInt("RpPrize_10") == 0)
			{
				lvl = 10;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_10", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_10", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 64000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 76000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 64000f) / 12000f;
			textLvl.text = "11";
			lvlPlayer = 11;
			rp_1 = 64000f;
			rp_2 = 12000f;
			if (ZPlayerPrefs.GetInt("RpPrize_11") == 0)
			{
				lvl = 11;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_11", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_11", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 76000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 89000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 76000f) / 13000f;
			textLvl.text = "12";
			lvlPlayer = 12;
			rp_1 = 76000f;
			rp_2 = 13000f;
			if (ZPlayerPrefs.GetInt("RpPrize_12") == 0)
			{
				lvl = 12;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_12", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_12", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 89000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 103000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 89000f) / 14000f;
			textLvl.text = "13";
			lvlPlayer = 13;
			rp_1 = 89000f;
			rp_2 = 14000f;
			if (ZPlayerPrefs.GetInt("RpPrize_13") == 0)
			{
				lvl = 13;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_13", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_13", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 103000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 118000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 103000f) / 15000f;
			textLvl.text = "14";
			lvlPlayer = 14;
			rp_1 = 103000f;
			rp_2 = 15000f;
			if (ZPlayerPrefs.GetInt("RpPrize_14") == 0)
			{
				lvl = 14;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_14", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_14", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 118000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 134000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 118000f) / 16000f;
			textLvl.text = "15";
			lvlPlayer = 15;
			rp_1 = 118000f;
			rp_2 = 16000f;
			if (ZPlayerPrefs.GetInt("RpPrize_15") == 0)
			{
				lvl = 15;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_15", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_15", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 134000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 151000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 134000f) / 17000f;
			textLvl.text = "16";
			lvlPlayer = 16;
			rp_1 = 134000f;
			rp_2 = 17000f;
			if (ZPlayerPrefs.GetInt("RpPrize_16") == 0)
			{
				lvl = 16;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_16", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_16", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 151000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 169000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 151000f) / 18000f;
			textLvl.text = "17";
			lvlPlayer = 17;
			rp_1 = 151000f;
			rp_2 = 18000f;
			if (ZPlayerPrefs.GetInt("RpPrize_17") == 0)
			{
				lvl = 17;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_17", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_17", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 169000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 188000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 169000f) / 19000f;
			textLvl.text = "18";
			lvlPlayer = 18;
			rp_1 = 169000f;
			rp_2 = 19000f;
			if (ZPlayerPrefs.GetInt("RpPrize_18") == 0)
			{
				lvl = 18;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_18", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_18", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 188000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 208000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 188000f) / 20000f;
			textLvl.text = "19";
			lvlPlayer = 19;
			rp_1 = 188000f;
			rp_2 = 20000f;
			if (ZPlayerPrefs.GetInt("RpPrize_19") == 0)
			{
				lvl = 19;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_19", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_19", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 208000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 229000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 208000f) / 21000f;
			textLvl.text = "20";
			lvlPlayer = 20;
			rp_1 = 208000f;
			rp_2 = 21000f;
			if (ZPlayerPrefs.GetInt("RpPrize_20") == 0)
			{
				lvl = 20;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_20", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_20", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 229000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 251000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 229000f) / 22000f;
			textLvl.text = "21";
			lvlPlayer = 21;
			rp_1 = 229000f;
			rp_2 = 22000f;
			if (ZPlayerPrefs.GetInt("RpPrize_21") == 0)
			{
				lvl = 21;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_21", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_21", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 251000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 274000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 251000f) / 23000f;
			textLvl.text = "22";
			lvlPlayer = 22;
			rp_1 = 251000f;
			rp_2 = 23000f;
			if (ZPlayerPrefs.GetInt("RpPrize_22") == 0)
			{
				lvl = 22;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_22", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_22", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 274000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 298000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 274000f) / 24000f;
			textLvl.text = "23";
			lvlPlayer = 23;
			rp_1 = 274000f;
			rp_2 = 24000f;
			if (ZPlayerPrefs.GetInt("RpPrize_23") == 0)
			{
				lvl = 23;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_23", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_23", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 298000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 323000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 298000f) / 25000f;
			textLvl.text = "24";
			lvlPlayer = 24;
			rp_1 = 298000f;
			rp_2 = 25000f;
			if (ZPlayerPrefs.GetInt("RpPrize_24") == 0)
			{
				lvl = 24;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_24", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_24", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 323000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 349000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 323000f) / 26000f;
			textLvl.text = "25";
			lvlPlayer = 25;
			rp_1 = 323000f;
			rp_2 = 26000f;
			if (ZPlayerPrefs.GetInt("RpPrize_25") == 0)
			{
				lvl = 25;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_25", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_25", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 349000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 376000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 349000f) / 27000f;
			textLvl.text = "26";
			lvlPlayer = 26;
			rp_1 = 349000f;
			rp_2 = 27000f;
			if (ZPlayerPrefs.GetInt("RpPrize_26") == 0)
			{
				lvl = 26;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_26", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_26", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 376000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 404000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 376000f) / 28000f;
			textLvl.text = "27";
			lvlPlayer = 27;
			rp_1 = 376000f;
			rp_2 = 28000f;
			if (ZPlayerPrefs.GetInt("RpPrize_27") == 0)
			{
				lvl = 27;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_27", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_27", 100.0, delegate
			{
			});
		}
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 404000f && ZPlayerPrefs.GetFloat("ReputationPoints") < 433000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 404000f) / 29000f;
			textLvl.text = "28";
			lvlPlayer = 28;
			rp_1 = 404000f;
			rp_2 = 29000f;
			if (ZPlayerPrefs.GetInt("RpPrize_28") == 0)
			{
				lvl = 28;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_28", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_28", 100.0, delegate
			{
			});
		}
		// The last band has no upper limit: the fill keeps the width 30000, so the ratio reaches 1
		// at 463000 and grows past 1 above that.
		if (ZPlayerPrefs.GetFloat("ReputationPoints") >= 433000f)
		{
			barLvl.fillAmount = (ZPlayerPrefs.GetFloat("ReputationPoints") - 433000f) / 30000f;
			textLvl.text = "29";
			lvlPlayer = 29;
			rp_1 = 433000f;
			rp_2 = 30000f;
			if (ZPlayerPrefs.GetInt("RpPrize_29") == 0)
			{
				lvl = 29;
				base.Invoke("StartPrize", 1f);
				ZPlayerPrefs.SetInt("RpPrize_29", 1);
			}
			Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_29", 100.0, delegate
			{
			});
		}
	}

	/// <summary>
	/// Opens the kit offer canvas; it is called only from the kit stage of _start when the Junior
	/// flag is zero.
	/// </summary>
	private void LoadKit()
	{
		Instantiate((GameObject)Resources.Load("UI/Garage/CanvasOffer_3", typeof(GameObject)), new Vector3(394.5f, 222f, 0f), new Quaternion(0f, 0f, 0f, 0f));
	}

	/// <summary>
	/// Opens the first gold car offer, the second stage of the offer chain.
	/// </summary>
	private void LoadGold_1()
	{
		Instantiate((GameObject)Resources.Load("UI/Garage/CanvasOffer_0", typeof(GameObject)), new Vector3(394.5f, 222f, 0f), new Quaternion(0f, 0f, 0f, 0f));
	}

	/// <summary>
	/// Opens the second gold car offer, the last stage of the chain.
	/// </summary>
	private void LoadGold_2()
	{
		Instantiate((GameObject)Resources.Load("UI/Garage/CanvasOffer_1", typeof(GameObject)), new Vector3(394.5f, 222f, 0f), new Quaternion(0f, 0f, 0f, 0f));
	}
}
