/*
 * Animates a purchase by counting the gold and money labels from the stored balance minus the
 * amount bought back up to the stored balance. A Play method shows one panel variant, records the
 * amounts and a per-frame step, and clears pause so Update adds the step each frame. Invoke then
 * runs _playStop after 2.5 s to write the exact totals and halt counting, and OffPanel after 3.5 s
 * to hide the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyOk : MonoBehaviour {
    public Text money;
    public Text gold;
    public Text money_1;
    public Text gold_1;
    public AudioSource sound;
    private int value;
    private int xx;
    private int ii;
    private int val_1;
    private int val_2;
    private int xx_1;
    private int xx_2;
    private int moneyBuy;
    private int goldBuy;
    public GameObject goldImg;
    public GameObject moneyImg;
    public GameObject panel;
    public GameObject panelKit;
    public GameObject panelAdd;
    public GameObject panelX2;
    public Animator anim;
    private bool stop;
    /// <summary>
    /// Set in Awake; with several BuyOk objects the last one to wake is kept.
    /// </summary>
    public static BuyOk instance;
    /// <summary>
    /// Number of frames the count-up lasts and the divisor for each step; zero makes the Play
    /// methods that divide by it throw DivideByZeroException.
    /// </summary>
    public int speedText = 90;
    /// <summary>
    /// Starts true because stop defaults to false, so Update changes nothing before the first Play
    /// call.
    /// </summary>
    private bool pause = true;
    // Use this for initialization
    void Awake () {
        instance = this;
    }
    void Start () {
        ZPlayerPrefs.Initialize ("PREFS_PASSWORD_PLACEHOLDER", "PREFS_SALT_PLACEHOLDER");
        value = 0;
    }
    /// <summary>
    /// Shows the exact stored totals, zeroes every counter so the next run counts from zero, and
    /// sets stop so Update stops writing labels.
    /// </summary>
    void _playStop() {
        money.text = ZPlayerPrefs.GetInt ("Money").ToString ("F0");
        gold.text = ZPlayerPrefs.GetInt ("Gold").ToString ("F0");

        value = 0;
        val_1 = 0;
        val_2 = 0;
        moneyBuy = 0;
        goldBuy = 0;
         xx = 0;
         xx_1 = 0;
         xx_2 = 0;
        stop = true;
    }

    public void PlayCalculateGold(int golds) {
        pause = true; stop = false;
        // Each call queues its own _playStop and OffPanel, so a second call within 2.5 s is reset
        // by the first call's timers.
        Invoke ("_playStop", 2.5f);
        sound.Play ();
        Invoke ("OffPanel", 3.5f);
        goldImg.SetActive (true);
        moneyImg.SetActive (false);
        panel.SetActive (true);
        panelKit.SetActive (false);
        panelAdd.SetActive (false);
        panelX2.SetActive (false);
        goldBuy = golds;
        // Integer division: 500 bought with speedText 90 gives a step of 5, capped at 450, so the
        // label stays 50 short until _playStop writes the total; below 90 the step is 0 and the
        // label only jumps then.
        xx = goldBuy / speedText;
        ii = ZPlayerPrefs.GetInt ("Gold") + goldBuy;
        anim.enabled = true;
        pause = false;
        gold.text = (ZPlayerPrefs.GetInt ("Gold") - goldBuy).ToString ("F0");
    }
    public void PlayCalculateMoney(int moneys) {
        pause = true; stop = false;
        Invoke ("_playStop", 2.5f);
        sound.Play ();
        Invoke ("OffPanel", 3.5f);
        moneyImg.SetActive (true);
        goldImg.SetActive (false);
        panel.SetActive (true);
        panelKit.SetActive (false);
        panelAdd.SetActive (false);
        panelX2.SetActive (false);
        moneyBuy = moneys;
        xx = moneyBuy / speedText;
        ii = ZPlayerPrefs.GetInt ("Money") + moneyBuy;
        anim.enabled = true;
        pause = false;
        money.text = (ZPlayerPrefs.GetInt ("Money") - moneyBuy).ToString ("F0");
    }
    public void PlayCalculateKit(int moneys, int golds) {
        pause = true; stop = false;
        Invoke ("_playStop", 2.5f);
        sound.Play ();
        Invoke ("OffPanel", 3.5f);
        moneyImg.SetActive (false);
        goldImg.SetActive (false);
        panel.SetActive (true);
        panelKit.SetActive (true);
        panelAdd.SetActive (false);
        panelX2.SetActive (false);
        moneyBuy = moneys;
        goldBuy = golds;
        // The kit counts money and gold through separate steps and counters, val_2 and val_1,
        // which drive money_1 and gold_1.
        xx_2 = moneyBuy / speedText;
        xx_1 = goldBuy / speedText;
        ii = ZPlayerPrefs.GetInt ("Money") + moneyBuy;
        ii = ZPlayerPrefs.GetInt ("Gold") + goldBuy;
        anim.enabled = true;
        pause = false;
        money.text = (ZPlayerPrefs.GetInt ("Money") - moneys).ToString ("F0");
        gold.text = (ZPlayerPrefs.GetInt ("Gold") - golds).ToString ("F0");
    }
    public void PlayAdd() {
        pause = true; stop = false;
        Invoke ("_playStop", 2.5f);
        Invoke ("OffPanel", 3.5f);
        moneyImg.SetActive (false);
        goldImg.SetActive (false);
        panel.SetActive (true);
        panelKit.SetActive (false);
        panelAdd.SetActive (true);
        panelX2.SetActive (false);
        anim.enabled = true;
        pause = false;
    }
    public void PlayX2() {
        pause = true; stop = false;
        Invoke ("_playStop", 2.5f);
        Invoke ("OffPanel", 3.5f);
        moneyImg.SetActive (false);
        goldImg.SetActive (false);
        panel.SetActive (true);
        panelKit.SetActive (false);
        panelAdd.SetActive (false);
        panelX2.SetActive (true);
        anim.enabled = true;
        pause = false;
    }
    public void Component() {
        print ("соединение со скрпитом анимации");
    }
    /// <summary>
    /// Runs one second after _playStop, so the final totals show before the panel hides; the
    /// animator stays off until a Play method enables it.
    /// </summary>
    void OffPanel() {
        panel.SetActive (false);
        anim.enabled = false;
    }

    void Update () {
        if (!stop && !pause) {
            // value starts at 0 and grows by xx each frame for speedText frames, so the text reads
            // stored minus bought plus what has been counted so far.
            gold.text = (value + ZPlayerPrefs.GetInt ("Gold") - goldBuy).ToString ("F0");
            money.text = (value + ZPlayerPrefs.GetInt ("Money") - moneyBuy).ToString ("F0");
            gold_1.text = (val_1 + ZPlayerPrefs.GetInt ("Gold") - goldBuy).ToString ("F0");
            money_1.text = (val_2 + ZPlayerPrefs.GetInt ("Money") - moneyBuy).ToString ("F0");
            // Mathf.Min caps each counter at step times speedText, so it stops rising after
            // speedText frames even if more frames pass before _playStop.
            value = Mathf.Min (value + xx, xx * speedText);
            val_1 = Mathf.Min (val_1 + xx_1, xx_1 * speedText);
            val_2 = Mathf.Min (val_2 + xx_2, xx_2 * speedText);
        }

    }
}
