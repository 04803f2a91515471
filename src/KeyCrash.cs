/*
 * Tracks a repair bar of 0 to 10 steps for each of five garage slots, saved in PlayerPrefs as
 * KeyBar_slot_N. It draws the current slot's bar and refills the other slots over time. Time is
 * the device's seconds since boot, read in Start and every frame unless the static editor flag is
 * set. Each slot stores the uptime its refill is counted from. Update runs the refill check,
 * UpdateKey redraws after a slot change, and static helpers let other scripts spend, add, fill or
 * test steps.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class KeyCrash : MonoBehaviour {

	private int keyBars;
	public Image imgBar;
	public Image key;
	public Animator animKeyBar;
	public static bool keyBuy;
	public int uptime;
    /// <summary>
    /// Seconds since device boot. The 7000 start value stays in use while editor is true, because
    /// AndroidTimes is then never called.
    /// </summary>
    public static int androidUptime = 7000;

	/// <summary>
	/// One flag per slot, static so they last across scene loads. SetTimeSlot_N stamps its slot
	/// only while its flag is true and then clears it, so each slot is stamped at most once per
	/// run.
	/// </summary>
	public static bool setSlot_1 = true;
	public static bool setSlot_2 = true;
	public static bool setSlot_3 = true;
	public static bool setSlot_4 = true;
	public static bool setSlot_5 = true;

	public GameObject panelKey;
	public GameObject rpCarPanel;
	private bool onPlay;

	/// <summary>
	/// Slot whose bar is drawn; TimeAndUptime never refills this slot.
	/// </summary>
	private int currentSlot;

    /// <summary>
    /// Stays 0 until the first Start in this run sets it to 1, which picks the Start branch below.
    /// </summary>
    public static int slotStart;
	public static bool editor;
	public static KeyCrash instance;

	public GameObject handle;
	private bool stopCourtine = true;

	/// <summary>
	/// Refill step length in minutes for slots 1 to 3; minuteGold is the step for slots 4 and 5.
	/// FindCar may lower both.
	/// </summary>
	private int minute = 10;
	private int minuteGold = 5;
	public static bool oneScene;

	void Awake()
	{
		// Static handle used by UPkeyCrash and HandleOff; the latest KeyCrash to wake replaces it.
		instance = this;
	}

	void Start () 
	{
		ZPlayerPrefs.Initialize("PREFS_PASSWORD_PLACEHOLDER", "PREFS_SALT_PLACEHOLDER");

        if(!editor)
        {
            AndroidTimes(); 
        }
		
		// The first start in this run reads the slot at once, so the refill below skips it, but
		// waits 2 seconds before updating the bar; later starts update at once and restart the
		// current slot's refill timer.
		if(slotStart == 0)
		{
			currentSlot = PlayerPrefs.GetInt ("CurrentSlot");
			Invoke ("UpdateKey",2);
			slotStart = 1;
		}
		else
		{
			UpdateKey ();
			PlayerPrefs.SetInt ("UptimeRepairSlot_" + currentSlot, androidUptime);
		}

		// A stored start time above the current uptime means uptime went back, as after a reboot
		// (stored 9000, uptime 300). All five timers then restart from now and CanvasUps is shown,
		// so refills don't wait for uptime to pass the old value.
		if(PlayerPrefs.GetInt ("UptimeRepairSlot_1") > androidUptime)
		{
			Resources.UnloadUnusedAssets ();
			Vector3 newPos = new Vector3(394.5f, 222f, 0);		
			Quaternion rot  = Quaternion.identity;
			GameObject canvasUps = Instantiate(Resources.Load("UI/Garage/CanvasUps", typeof(GameObject)), newPos, rot) as GameObject;
			PlayerPrefs.SetInt ("UptimeRepairSlot_1", androidUptime);
			PlayerPrefs.SetInt ("UptimeRepairSlot_2", androidUptime);
			PlayerPrefs.SetInt ("UptimeRepairSlot_3", androidUptime);
			PlayerPrefs.SetInt ("UptimeRepairSlot_4", androidUptime);
			PlayerPrefs.SetInt ("UptimeRepairSlot_5", androidUptime);
		}



		// Panels and step lengths are set half a second later, once the car object can be found.
		Invoke ("FindCar",0.5f);

		Invoke ("aa" ,3f);
	}
	void aa()
	{
		TutCrash.OpenCanvas ();
	}

	/// <summary>
	/// Stamps the current uptime on the four slots other than the given one. A number outside 1 to
	/// 5 does nothing, and slots already stamped this run keep their time.
	/// </summary>
	public void SetTimeSlot (int currentSlot)
	{
		if  (currentSlot == 1)
		{
			SetTimeSlot_2 ();
			SetTimeSlot_3 ();
			SetTimeSlot_4 ();
			SetTimeSlot_5 ();
		}

		if  (currentSlot == 2)
		{
			SetTimeSlot_1 ();
			SetTimeSlot_3 ();
			SetTimeSlot_4 ();
			SetTimeSlot_5 ();
		}

		if  (currentSlot == 3)
		{
			SetTimeSlot_2 ();
			SetTimeSlot_1 ();
			SetTimeSlot_4 ();
			SetTimeSlot_5 ();
		}

		if  (currentSlot == 4)
		{
			SetTimeSlot_2 ();
			SetTimeSlot_3 ();
			SetTimeSlot_1 ();
			SetTimeSlot_5 ();
		}
		if  (currentSlot == 5)
		{
			SetTimeSlot_2 ();
			SetTimeSlot_3 ();
			SetTimeSlot_1 ();
			SetTimeSlot_4 ();
		}
	}

	public void SetTimeSlot_1 ()
	{
		if (setSlot_1 == true)
		{
			PlayerPrefs.SetInt ("UptimeRepairSlot_1", androidUptime);
			setSlot_1 = false;
		}
	}	
	public void SetTimeSlot_2 ()
	{
		if (setSlot_2 == true)
		{
			PlayerPrefs.SetInt ("UptimeRepairSlot_2", androidUptime);
			setSlot_2 = false;
		}
	}	
	public void SetTimeSlot_3 ()
	{
		if (setSlot_3 == true)
		{
			PlayerPrefs.SetInt ("UptimeRepairSlot_3", androidUptime);
			setSlot_3 = false;
		}
	}
	public void SetTimeSlot_4 ()
	{
		if (setSlot_4 == true)
		{
			PlayerPrefs.SetInt ("UptimeRepairSlot_4", androidUptime);
			setSlot_4 = false;
		}
	}	
	public void SetTimeSlot_5 ()
	{
		if (setSlot_5 == true)
		{
			PlayerPrefs.SetInt ("UptimeRepairSlot_5", androidUptime); 
			setSlot_5 = false;
		}
	}	


	public static void UPkeyCrash ()
	{
		instance.UpdateKey ();
	}

	/// <summary>
	/// Reads the saved current slot and its step count and fills the bar a tenth per step, so 7
	/// steps draw 0.7. It then asks FindCar to run in 0.1 s.
	/// </summary>
	public void UpdateKey ()
	{

		currentSlot = PlayerPrefs.GetInt ("CurrentSlot");
		keyBars = PlayerPrefs.GetInt ("KeyBar_slot_" + currentSlot);
		Invoke ("FindCar",0.1f);

		imgBar.fillAmount = keyBars * 0.1f;

		stopCourtine = true;


		print ("update cras   " + PlayerPrefs.GetInt ("HadleRepair"));

		// The repair tutorial opens only while the handle tutorial is unseen, the bar has 8 or
		// fewer steps and oneScene is set, which it then clears.
		if (PlayerPrefs.GetInt ("HadleRepair") == 0 && keyBars <= 8 && oneScene == true)
			{
				TutCrash.opens = true;
				oneScene = false;
			}

		// Two steps or fewer turn the bar red and start its animation; more steps reset the colors
		// and stop it.
		if (keyBars <= 2)
		{
			imgBar.color = Color.red;
			animKeyBar.enabled = true;
		}

		else
		{
			imgBar.color = Color.white;
			animKeyBar.enabled = false;
			key.color = Color.white;
		}
	}





	/// <summary>
	/// Acts only while ManagerGarage.garage is true. A Player-tagged object shows the key and
	/// repair panels and sets onPlay; none hides both panels.
	/// </summary>
	void FindCar ()
	{
		if(ManagerGarage.garage)
		{ 
			GameObject going = GameObject.FindGameObjectWithTag ("Player");
			if(going != null)
			{

				// With x2Repair set, refill steps drop from 10 to 5 minutes for slots 1 to 3
				// and from 5 to 2 for slots 4 and 5.
				if (ZPlayerPrefs.GetInt ("x2Repair") == 1)
				{
					minute = 5;
					minuteGold = 2;
				}
				else
				{
					minute = 10;
					minuteGold = 5;
				}
				panelKey.SetActive(true);
				rpCarPanel.SetActive(true);
				onPlay = true;

				print ("car ");
			}
		
			else
			{
				panelKey.SetActive(false);
				rpCarPanel.SetActive(false);
				print ("car not");
			}

			print ("op nplay find ccar " + onPlay);
		}

	}

		void Update () 
		{
    		// Uptime is refreshed before TimeAndUptime so the refill compares against this frame's
    		// time.
    		if(!editor)
    		{
      			AndroidTimes(); 
    		}

			TimeAndUptime ();

			// While the 1 key is held, the current slot loses one step every frame, with no lower
			// bound.
			if(Input.GetKey("1")) 
			{
				PlayerPrefs.SetInt ("KeyBar_slot_" + currentSlot, PlayerPrefs.GetInt ("KeyBar_slot_" + currentSlot) - 1);
			}

	}

    void AndroidTimes()
    {
        // elapsedRealtime is milliseconds since boot, sleep included. Scaling by 0.001 and
        // rounding gives seconds, so 123456 ms becomes 123. It needs the Android Java runtime,
        // which the editor flag skips.
        AndroidJavaObject clockObject = new AndroidJavaObject("android.os.SystemClock");
        androidUptime = Mathf.RoundToInt(clockObject.CallStatic<long>("elapsedRealtime") * 0.001f);
        clockObject.Dispose();
    }


	/// <summary>
	/// Hides the tutorial handle and saves HadleRepair as 1, which stops UpdateKey from reopening
	/// the repair tutorial.
	/// </summary>
	public static void HandleOff ()
	{
		instance.handle.SetActive (false);
		PlayerPrefs.SetInt("HadleRepair", 1);
	}

	public  void ButtornQuit ()
	{
		StartCoroutine (TimeRepair());
	}
		
	/// <summary>
	/// After the frame ends, every slot's timer restarts from the current uptime. A quit-repair
	/// notification is then sent if any slot has fewer than 4 steps.
	/// </summary>
	IEnumerator TimeRepair ()
	{
		yield return new WaitForEndOfFrame ();

		PlayerPrefs.SetInt ("UptimeRepairSlot_1", androidUptime);
		PlayerPrefs.SetInt ("UptimeRepairSlot_2", androidUptime);
		PlayerPrefs.SetInt ("UptimeRepairSlot_3", androidUptime);
		PlayerPrefs.SetInt ("UptimeRepairSlot_4", androidUptime);
		PlayerPrefs.SetInt ("UptimeRepairSlot_5", androidUptime);
		print ("set uptime repair  " + PlayerPrefs.GetInt ("UptimeRepairSlot_1"));


		if(PlayerPrefs.GetInt ("KeyBar_slot_1") < 4 || PlayerPrefs.GetInt ("KeyBar_slot_2") < 4 || PlayerPrefs.GetInt ("KeyBar_slot_3") < 4 || PlayerPrefs.GetInt ("KeyBar_slot_4") < 4 || PlayerPrefs.GetInt ("KeyBar_slot_5") < 4)
		{
			PushNitification.NotificationQuitRepair ();

		}
	}
    /// <summary>
    /// Each call adds at most one step to each slot below 10 other than currentSlot, once uptime
    /// passes its start plus one step length. The start then moves by one step, not to now, so
    /// missed steps catch up over later frames. With minute 10, start 1000 and uptime 2300: one
    /// step and start 1600, next frame another and 2200, then none since 2300 is not above 2800.
    /// </summary>
    void TimeAndUptime()
	{
		if(PlayerPrefs.GetInt ("KeyBar_slot_1") < 10 && currentSlot != 1 && androidUptime > PlayerPrefs.GetInt ("UptimeRepairSlot_1") + minute * 60)
		{
			PlayerPrefs.SetInt ("KeyBar_slot_1", PlayerPrefs.GetInt ("KeyBar_slot_1") + 1);
			PlayerPrefs.SetInt ("UptimeRepairSlot_1", PlayerPrefs.GetInt ("UptimeRepairSlot_1") + minute * 60);
			// The redraw checks the saved CurrentSlot, not the field, so the drawn bar follows the
			// stored choice.
			if(PlayerPrefs.GetInt("CurrentSlot") == 1)
			{
				imgBar.fillAmount = PlayerPrefs.GetInt ("KeyBar_slot_1") * 0.1f;
			}
		}
		if(PlayerPrefs.GetInt ("KeyBar_slot_2") < 10 && currentSlot != 2 && androidUptime > PlayerPrefs.GetInt ("UptimeRepairSlot_2") + minute * 60)
		{
			PlayerPrefs.SetInt ("KeyBar_slot_2", PlayerPrefs.GetInt ("KeyBar_slot_2") + 1);
			PlayerPrefs.SetInt ("UptimeRepairSlot_2", PlayerPrefs.GetInt ("UptimeRepairSlot_2") + minute * 60);
			if(PlayerPrefs.GetInt("CurrentSlot") == 2)
			{
				imgBar.fillAmount = PlayerPrefs.GetInt ("KeyBar_slot_2") * 0.1f;
			}
		}
		if(PlayerPrefs.GetInt ("KeyBar_slot_3") < 10 && currentSlot != 3 && androidUptime > PlayerPrefs.GetInt ("UptimeRepairSlot_3") + minute * 60)
		{
			PlayerPrefs.SetInt ("KeyBar_slot_3", PlayerPrefs.GetInt ("KeyBar_slot_3") + 1);
			PlayerPrefs.SetInt ("UptimeRepairSlot_3", PlayerPrefs.GetInt ("UptimeRepairSlot_3") + minute * 60);
			if(PlayerPrefs.GetInt("CurrentSlot") == 3)
			{
				imgBar.fillAmount = PlayerPrefs.GetInt ("KeyBar_slot_3") * 0.1f;
			}
		}
		// Slots 4 and 5 use minuteGold, the shorter step.
		if(PlayerPrefs.GetInt ("KeyBar_slot_4") < 10 && currentSlot != 4 && androidUptime > PlayerPrefs.GetInt ("UptimeRepairSlot_4") + minuteGold * 60)
		{
			PlayerPrefs.SetInt ("KeyBar_slot_4", PlayerPrefs.GetInt ("KeyBar_slot_4") + 1);
			PlayerPrefs.SetInt ("UptimeRepairSlot_4", PlayerPrefs.GetInt ("UptimeRepairSlot_4") + minuteGold * 60);
			print (" ++++++ 4  "  + PlayerPrefs.GetInt ("KeyBar_slot_4"));
			if(PlayerPrefs.GetInt("CurrentSlot") == 4)
			{
				imgBar.fillAmount = PlayerPrefs.GetInt ("KeyBar_slot_4") * 0.1f;
			}
		}
		if(PlayerPrefs.GetInt ("KeyBar_slot_5") < 10 && currentSlot != 5 && androidUptime > PlayerPrefs.GetInt ("UptimeRepairSlot_5") + minuteGold * 60)
		{
			PlayerPrefs.SetInt ("KeyBar_slot_5", PlayerPrefs.GetInt ("KeyBar_slot_5") + 1);
			PlayerPrefs.SetInt ("UptimeRepairSlot_5", PlayerPrefs.GetInt ("UptimeRepairSlot_5") + minuteGold * 60);
			print (" ++++++ 5  "  + PlayerPrefs.GetInt ("KeyBar_slot_5"));
			if(PlayerPrefs.GetInt("CurrentSlot") == 5)
			{
				imgBar.fillAmount = PlayerPrefs.GetInt ("KeyBar_slot_5") * 0.1f;
			} 
		}
	}


	/// <summary>
	/// Removes one step with no floor, so a bar at 0 becomes -1; CarOkRace treats any value of 0 or
	/// less as not ready.
	/// </summary>
	public static void MinusKeyCrash (int currentSlot)
	{
		PlayerPrefs.SetInt ("KeyBar_slot_" + currentSlot, PlayerPrefs.GetInt ("KeyBar_slot_" + currentSlot) - 1);
	}

	/// <summary>
	/// Adds a step only below 10, the same cap the refill keeps.
	/// </summary>
	public static void PlusKeyCrash (int currentSlot)
	{
		if(PlayerPrefs.GetInt ("KeyBar_slot_" + currentSlot) < 10)
		{
			PlayerPrefs.SetInt ("KeyBar_slot_" + currentSlot, PlayerPrefs.GetInt ("KeyBar_slot_" + currentSlot) + 1);
		}
	}

	public static void FullKeyCrash (int currentSlot)
	{
		PlayerPrefs.SetInt ("KeyBar_slot_" + currentSlot, 10);
	}




	/// <summary>
	/// True when the saved current slot has at least one step.
	/// </summary>
	public static bool CarOkRace ()
{	int currentSlot = PlayerPrefs.GetInt ("CurrentSlot");
	if(PlayerPrefs.GetInt ("KeyBar_slot_" + currentSlot) > 0)
	{
		return true;
	}
	else
	{
		return false;
	}
	
}
}
