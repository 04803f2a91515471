/*
 * Sums the reputation of the car tagged Player from its CarLvl, shows it as a fill bar and, once
 * it passes 8520, starts the bar animation and marks reached cars for a one-time image popup. A
 * second path, reachable through the static WoodUpdate, reads the saved WoodCar_n scores, turns
 * each score past 8520 into a lasting Wood_x unlock flag and recolours the matching button images.
 * The single instance set in Awake is the shared entry point for that static call.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarRpLvl : MonoBehaviour {

	public Image bar;
	public Animator animBar;
	/// <summary>
	/// Recomputed from scratch by every UpdateCar call, never accumulated.
	/// </summary>
	public int rpCar;
	public GameObject buttonBuy;
	public GameObject imageCar;

	/// <summary>
	/// Each array holds the images that the matching UpdateCar_x recolours white once its Wood_x
	/// flag is 1; an empty array leaves only buttonBuy toggled.
	/// </summary>
	public Image[] carButImg_2_3;
	public Image[] carButImg_4;
	public Image[] carButImg_5;
	public Image[] carButImg_6;
	public Image[] carButImg_7;
	public Image[] carButImg_8;
	public Image[] carButImg_9;
	public Image[] carButImg_11;
	public Image[] carButImg_13;

    /// <summary>
    /// Set in Awake to the last CarRpLvl that woke; WoodUpdate needs it to be non-null.
    /// </summary>
    public static CarRpLvl instance;

	/// <summary>
	/// Threshold for both the bar animation and the wood unlocks; the score must be strictly
	/// greater, so exactly 8520 does not count.
	/// </summary>
	int scoreRp = 8520;

    void Awake()
    {
        instance = this;
    }

	void Start () {

        ZPlayerPrefs.Initialize("PLACEHOLDER_PREFS_KEY", "PLACEHOLDER_PREFS_SALT");
		// Called by name, so renaming UpdateCar silently stops this delayed first refresh; it runs
		// once, 2.5 seconds after Start, not repeatedly.
		Invoke ("UpdateCar", 2.5f);
	}

	public void UpdateCar()
	{
		// With no object tagged Player nothing changes, not even the bar.
		GameObject cars = GameObject.FindGameObjectWithTag ("Player");
		if (cars != null) 
		{
			CarLvl lvlCar = cars.GetComponent<CarLvl> ();
			rpCar = lvlCar.engineRP + lvlCar.tunEngineRp + lvlCar.turboRp + lvlCar.nitroRp 
				+ lvlCar.tiresRp + lvlCar.massRp + lvlCar.suspensionRp + lvlCar.gearRp + lvlCar.coolingRp;
			// Float division avoids integer truncation; e.g. 7100 gives 0.5, and the 8520
			// threshold sits at 0.6 of the bar.
			float barrp = rpCar / 14200f;
			bar.fillAmount = barrp;

			if (rpCar > scoreRp) 
			{

				// In slots 4 and 5 the animation is not switched on and keeps whatever state it
				// had, while UpdateImage still runs.
				if (PlayerPrefs.GetInt ("CurrentSlot") != 4 && PlayerPrefs.GetInt ("CurrentSlot") != 5) {
					
					animBar.enabled = true;
				}
				UpdateImage ();
			}

			else
			{
				// At or below the threshold the animation stops and the bar colour returns to
				// white.
				animBar.enabled = false;
				bar.color = Color.white;

			}
		}
	}

	/// <summary>
	/// The nine checks run in this order and each writes buttonBuy, so its final active state is
	/// the one UpdateCar_13 sets; imageCar is hidden at the end even if UpdateImage had just shown
	/// it.
	/// </summary>
	public void UpdateWoodCar()
	{
		UpdateCar_2_3 ();
		UpdateCar_4 ();
		UpdateCar_5 ();
		UpdateCar_6 ();
		UpdateCar_7 ();
		UpdateCar_8 ();
		UpdateCar_9 ();
		UpdateCar_11 ();
		UpdateCar_13 ();

		imageCar.SetActive (false);

	}

	void UpdateImage()
	{
		// Each CarImgOpn_n flag reads 0 while unset and is set to 1 the first time WoodCar_n beats
		// scoreRp, so the popup fires once per car across sessions; several cars crossing together
		// still activate the one shared imageCar.
		if (ZPlayerPrefs.GetInt ("WoodCar_1") > scoreRp && PlayerPrefs.GetInt ("CarImgOpn_1") == 0) {
			imageCar.SetActive (true);
			PlayerPrefs.SetInt ("CarImgOpn_1", 1);
		}
		if (ZPlayerPrefs.GetInt ("WoodCar_2") > scoreRp && PlayerPrefs.GetInt ("CarImgOpn_2") == 0) {
			imageCar.SetActive (true);
			PlayerPrefs.SetInt ("CarImgOpn_2", 1);
		}
		if (ZPlayerPrefs.GetInt ("WoodCar_3") > scoreRp && PlayerPrefs.GetInt ("CarImgOpn_3") == 0) {
			imageCar.SetActive (true);
			PlayerPrefs.SetInt ("CarImgOpn_3", 1);
		}
		if (ZPlayerPrefs.GetInt ("WoodCar_4") > scoreRp && PlayerPrefs.GetInt ("CarImgOpn_4") == 0) {
			imageCar.SetActive (true);
			PlayerPrefs.SetInt ("CarImgOpn_4", 1);
		}
		if (ZPlayerPrefs.GetInt ("WoodCar_5") > scoreRp && PlayerPrefs.GetInt ("CarImgOpn_5") == 0) {
			imageCar.SetActive (true);
			PlayerPrefs.SetInt ("CarImgOpn_5", 1);
		}
		if (ZPlayerPrefs.GetInt ("WoodCar_6") > scoreRp && PlayerPrefs.GetInt ("CarImgOpn_6") == 0) {
			imageCar.SetActive (true);
			PlayerPrefs.SetInt ("CarImgOpn_6", 1);
		}
		if (ZPlayerPrefs.GetInt ("WoodCar_7") > scoreRp && PlayerPrefs.GetInt ("CarImgOpn_7") == 0) {
			imageCar.SetActive (true);
			PlayerPrefs.SetInt ("CarImgOpn_7", 1);
		}
		if (ZPlayerPrefs.GetInt ("WoodCar_8") > scoreRp && PlayerPrefs.GetInt ("CarImgOpn_8") == 0) {
			imageCar.SetActive (true);
			PlayerPrefs.SetInt ("CarImgOpn_8", 1);
		}
		if (ZPlayerPrefs.GetInt ("WoodCar_9") > scoreRp && PlayerPrefs.GetInt ("CarImgOpn_9") == 0) {
			imageCar.SetActive (true);
			PlayerPrefs.SetInt ("CarImgOpn_9", 1);
		}
	}

    /// <summary>
    /// Needs Awake to have run on a live CarRpLvl; otherwise instance is null and the call throws.
    /// </summary>
    public static void WoodUpdate()
    {
        instance.UpdateWoodCar();
    }

	public void OpenCarOne()
	{
		buttonBuy.SetActive (true); 
	}

	public void UpdateCar_2_3()
	{
		// Wood_2_3 is only ever set to 1 here and never cleared, so the unlock persists even if
		// WoodCar_1 later drops.
		if (ZPlayerPrefs.GetInt ("WoodCar_1") > scoreRp)
		{
			ZPlayerPrefs.SetInt ("Wood_2_3", 1);
		}
			
		if (ZPlayerPrefs.GetInt ("Wood_2_3") == 1) {
			buttonBuy.SetActive (true);
			for (int i = 0; i < carButImg_2_3.Length; i++) {
				carButImg_2_3 [i].color = Color.white;
			}
		} else {
			buttonBuy.SetActive (false);
		}
	}

	/// <summary>
	/// Source score for each flag: Wood_4 from WoodCar_2, Wood_5 from WoodCar_3, Wood_6 from
	/// WoodCar_5, Wood_7 from WoodCar_4, Wood_8 from WoodCar_6, Wood_9 from WoodCar_7, Wood_11 from
	/// WoodCar_9, Wood_13 from WoodCar_8.
	/// </summary>
	public void UpdateCar_4()
	{
		if (ZPlayerPrefs.GetInt ("WoodCar_2") > scoreRp)
		{
			ZPlayerPrefs.SetInt ("Wood_4", 1);
		}

		if (ZPlayerPrefs.GetInt ("Wood_4") == 1) {
			buttonBuy.SetActive (true);
			for (int i = 0; i < carButImg_4.Length; i++) {
				carButImg_4 [i].color = Color.white;
			}
		} else {
			buttonBuy.SetActive (false);
		}
	}

	public void UpdateCar_5()
	{
		if (ZPlayerPrefs.GetInt ("WoodCar_3") > scoreRp)
		{
			ZPlayerPrefs.SetInt ("Wood_5", 1);
		}

		if (ZPlayerPrefs.GetInt ("Wood_5") == 1) {
			buttonBuy.SetActive (true);
			for (int i = 0; i < carButImg_5.Length; i++) {
				carButImg_5 [i].color = Color.white;
			}
		} else {
			buttonBuy.SetActive (false);
		}
	}

	public void UpdateCar_6()
	{
		if (ZPlayerPrefs.GetInt ("WoodCar_5") > scoreRp)
		{
			ZPlayerPrefs.SetInt ("Wood_6", 1);
		}

		if (ZPlayerPrefs.GetInt ("Wood_6") == 1) {
			buttonBuy.SetActive (true);
			for (int i = 0; i < carButImg_6.Length; i++) {
				carButImg_6 [i].color = Color.white;
			}
		} else {
			buttonBuy.SetActive (false);
		}
	}

	public void UpdateCar_7()
	{
		if (ZPlayerPrefs.GetInt ("WoodCar_4") > scoreRp)
		{
			ZPlayerPrefs.SetInt ("Wood_7", 1);
		}

		if (ZPlayerPrefs.GetInt ("Wood_7") == 1) {
			buttonBuy.SetActive (true);
			for (int i = 0; i < carButImg_7.Length; i++) {
				carButImg_7 [i].color = Color.white;
			}
		} else {
			buttonBuy.SetActive (false);
		}
	}

	public void UpdateCar_8()
	{
		if (ZPlayerPrefs.GetInt ("WoodCar_6") > scoreRp)
		{
			ZPlayerPrefs.SetInt ("Wood_8", 1);
		}

		if (ZPlayerPrefs.GetInt ("Wood_8") == 1) {
			buttonBuy.SetActive (true);
			for (int i = 0; i < carButImg_8.Length; i++) {
				carButImg_8 [i].color = Color.white;
			}
		} else {
			buttonBuy.SetActive (false);
		}
	}

	public void UpdateCar_9()
	{
		if (ZPlayerPrefs.GetInt ("WoodCar_7") > scoreRp)
		{
			ZPlayerPrefs.SetInt ("Wood_9", 1);
		}

		if (ZPlayerPrefs.GetInt ("Wood_9") == 1) {
			buttonBuy.SetActive (true);
			for (int i = 0; i < carButImg_9.Length; i++) {
				carButImg_9 [i].color = Color.white;
			}
		} else {
			buttonBuy.SetActive (false);
		}
	}

	public void UpdateCar_11()
	{
		if (ZPlayerPrefs.GetInt ("WoodCar_9") > scoreRp)
		{
			ZPlayerPrefs.SetInt ("Wood_11", 1);
		}

		if (ZPlayerPrefs.GetInt ("Wood_11") == 1) {
			buttonBuy.SetActive (true);
			for (int i = 0; i < carButImg_11.Length; i++) {
				carButImg_11 [i].color = Color.white;
			}
		} else {
			buttonBuy.SetActive (false);
		}
	}

	/// <summary>
	/// Last in UpdateWoodCar's sequence, so this branch decides whether buttonBuy ends up active.
	/// </summary>
	public void UpdateCar_13()
	{
		if (ZPlayerPrefs.GetInt ("WoodCar_8") > scoreRp)
		{
			ZPlayerPrefs.SetInt ("Wood_13", 1);
		}

		if (ZPlayerPrefs.GetInt ("Wood_13") == 1) {
			buttonBuy.SetActive (true);
			for (int i = 0; i < carButImg_13.Length; i++) {
				carButImg_13 [i].color = Color.white;
			}
		} else {
			buttonBuy.SetActive (false);
		}
	}


}
