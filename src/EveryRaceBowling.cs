/*
 * Runs one bowling attempt per scene load and keeps the ten-attempt series in static fields so it
 * survives the reloads. On start it places the player car at its spawn point and drops ten pins
 * one by one, and the pins report falls through ScorePlus on the static instance. Either the first
 * collider entering this object's trigger or a CrashCar call schedules OpenScorePanel, which
 * records the attempt, updates the score labels and advances attempt. The Next buttons then fade
 * to black and either reload the bowling scene or, after the tenth attempt, show the win panel at
 * 100 points or more and otherwise return to the menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EveryRaceBowling : MonoBehaviour {

    public Transform playerSpawn;
    public Transform posFinishCamera;
    public Transform posCamera;
    public GameObject pin;
    /// <summary>
    /// Needs at least ten entries, because PinGreate reads indices 0 to 9.
    /// </summary>
    public Transform[] spawnPin;
    CarTelemetry telemetry;
    SoundCar soundCar;
    /// <summary>
    /// Pins down in this attempt, plus any 5-point strike bonus added in OpenScorePanel; it goes
    /// back to 0 once the score is stored.
    /// </summary>
    int score;
    /// <summary>
    /// Assigned in Awake, so it is set before pins spawned later call ScorePlus; each scene reload
    /// replaces it.
    /// </summary>
    public static EveryRaceBowling instance;
    public Text[] scoreAttemptText;
    /// <summary>
    /// One slot per attempt, indexed by attempt 0..9; the total is the sum of all ten. Leaving for
    /// the menu clears them with attempt, so the next series starts anew.
    /// </summary>
    public static int[] scoreAtempt = new int[10];
    /// <summary>
    /// Index of the attempt being played. It is static so it carries over when LoadScene reloads
    /// the level, and only LoadMenuScene resets it.
    /// </summary>
    public static int attempt = 0;
    /// <summary>
    /// Sum of all ten slots, recomputed in OpenScorePanel and compared with 100 in NextButton; as
    /// an instance field it starts at 0 in each new scene.
    /// </summary>
    int totalScore;
    public Text totalScoreText;
    public GameObject panelScore;
    public GameObject panelWin;
    public GameObject _camera;
    public GameObject pause;
    public GameObject panelRace;
    public GameObject panelButton;
    public RectTransform awardPanel;
    /// <summary>
    /// Lets OnTriggerEnter act only on the first entry, so later colliders do not reschedule the
    /// score panel.
    /// </summary>
    bool fin = true;
    /// <summary>
    /// Lets OpenScorePanel run once per scene, since both CrashCar and the trigger can schedule it;
    /// a second run would store the slot again and advance attempt twice.
    /// </summary>
    bool openSCPanel = true;
    /// <summary>
    /// Static so a strike earned in one attempt reaches the next scene, where OpenScorePanel adds
    /// the bonus and clears it.
    /// </summary>
    public static bool strike = false;
    /// <summary>
    /// Counts pins down in this scene and is never reduced by the bonus logic; a count of exactly
    /// 10 marks a strike.
    /// </summary>
    int scoreStrike;

    public Image black;
    /// <summary>
    /// While false, Update raises the black overlay's alpha; Alpha sets it false to start the fade.
    /// </summary>
    public bool alphaCanel = true;
    /// <summary>
    /// Seven labels that Language fills in a fixed order: Win, three Next buttons, Menu, Resume,
    /// Pause.
    /// </summary>
    public Text[] lang;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {

        // A stored value of 0 selects English and 1 selects Russian; any other value leaves the
        // language as it was.
        if (PlayerPrefs.GetInt("Localization") == 0)
        {
            LocalizationManagerLevel.instance.SetLang("ENG");
        }
        if (PlayerPrefs.GetInt("Localization") == 1)
        {
            LocalizationManagerLevel.instance.SetLang("RUS");
        }

        StartTelemetry.startRace = false;

        // Must run before WinAward reads and writes award counters through ZPlayerPrefs.
        ZPlayerPrefs.Initialize("YOUR_PREFS_PASSWORD", "YOUR_PREFS_SALT");

        // Car may defer itself, while the pins start dropping at once.
        Car();
        StartCoroutine(PinGreate());
	}

    void Car()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        // If no Player-tagged object exists yet, Car retries once a second until one appears;
        // telemetry and soundCar stay null until then.
        if (player == null)
        {
            Invoke("Car", 1f);
        }
        else
        {
            player.GetComponent<Transform>().position = playerSpawn.position;
            player.GetComponent<Transform>().rotation = playerSpawn.rotation;
            player.GetComponent<ControlCar>().spawn = 1;
            telemetry = player.GetComponent<CarTelemetry>();
            soundCar = player.GetComponent<SoundCar>();
            telemetry._Start();
        }
        // Runs on every call, retries included, so the labels are filled before the car is found.
        Language();
    }

    IEnumerator PinGreate()
    {
        // Ten pins, one every 0.3 s, so the last appears 3 s after Start; the local references are
        // not kept.
        float time = 0.3f;

        yield return new WaitForSeconds(time);
        GameObject pin1 = Instantiate(pin, spawnPin[0].position, spawnPin[0].rotation) as GameObject;
        yield return new WaitForSeconds(time);
        GameObject pin2 = Instantiate(pin, spawnPin[1].position, spawnPin[1].rotation) as GameObject;
        yield return new WaitForSeconds(time);
        GameObject pin3 = Instantiate(pin, spawnPin[2].position, spawnPin[2].rotation) as GameObject;
        yield return new WaitForSeconds(time);
        GameObject pin4 = Instantiate(pin, spawnPin[3].position, spawnPin[3].rotation) as GameObject;
        yield return new WaitForSeconds(time);
        GameObject pin5 = Instantiate(pin, spawnPin[4].position, spawnPin[4].rotation) as GameObject;
        yield return new WaitForSeconds(time);
        GameObject pin6 = Instantiate(pin, spawnPin[5].position, spawnPin[5].rotation) as GameObject;
        yield return new WaitForSeconds(time);
        GameObject pin7 = Instantiate(pin, spawnPin[6].position, spawnPin[6].rotation) as GameObject;
        yield return new WaitForSeconds(time);
        GameObject pin8 = Instantiate(pin, spawnPin[7].position, spawnPin[7].rotation) as GameObject;
        yield return new WaitForSeconds(time);
        GameObject pin9 = Instantiate(pin, spawnPin[8].position, spawnPin[8].rotation) as GameObject;
        yield return new WaitForSeconds(time);
        GameObject pin10 = Instantiate(pin, spawnPin[9].position, spawnPin[9].rotation) as GameObject;
    }

    /// <summary>
    /// Each pin calls this the first time it reaches the road; score feeds this attempt's slot and
    /// scoreStrike feeds the strike check.
    /// </summary>
    public void ScorePlus()
    {
        score++;
        scoreStrike++;
    }

    public void Menu()
    {
        Alpha();
        // Invoke runs on scaled time, which Alpha has set to 1, so the delay also passes when
        // leaving from the pause menu. At 1.3 alpha per second the fade is complete after about
        // 0.77 s, before the scene load starts.
        Invoke("LoadMenuScene", 1.3f);
        SoundGarage.PlayButtonClick();
        AudioListener.pause = true;
        Time.timeScale = 1;
        strike = false;
    }

    public void Pause()
    {
        panelRace.SetActive(false);
        panelButton.SetActive(false);
        pause.SetActive(true);
        SoundGarage.PlayButtonClick();
        _camera.GetComponent<CamraCar>().ListenerOff();
        // Freezes physics and Invoke timers; Resume or any Alpha call sets the scale back to 1.
        Time.timeScale = 0;
    }

    public void Resume()
    {
        panelRace.SetActive(true);
        panelButton.SetActive(true);
        pause.SetActive(false);
        SoundGarage.PlayButtonClick();
        Time.timeScale = 1;
        _camera.GetComponent<CamraCar>().ListenerOn();
    }

    public void NextButton()
    {
        // attempt reaches 10 after the tenth score panel (11 if an attempt was skipped from the
        // pause menu); any earlier value loads the next bowling attempt.
        if(attempt >= 10)
        {
            // Example: nine attempts of 10 and one of 9 give 99, which sends the player to the
            // menu instead of the win panel.
            if (totalScore >= 100)
            {
                panelWin.SetActive(true);
                panelScore.SetActive(false);
                // The award shown depends on ServerDataQuest.awardDay having been set earlier.
                WinAward();
            }
            else
            {
                Alpha();
                Invoke("LoadMenuScene", 1.3f);
            }
        }
        else
        {
            Alpha();
            Invoke("LoadScene", 1.3f);
        }
    }

    /// <summary>
    /// Skips the current attempt from the pause menu: attempt advances without a score being
    /// stored, so that slot keeps its previous value, which is 0 in a fresh series.
    /// </summary>
    public void NextPause()
    {
        Alpha();
        Invoke("LoadScene", 1.3f);
        attempt++;
        score = 0;
    }

    /// <summary>
    /// Ends the series after a win, and LoadMenuScene clears attempt and the scores.
    /// </summary>
    public void WinButton()
    {
        strike = false;
        Alpha();
        Invoke("LoadMenuScene", 1.3f);
    }

    void WinAward()
    {
        // The prefab path is built from the day's award number, so an awardDay of 3 loads
        // UI/AwardUi/Awaard_3; AwardLang receives the panel to attach to.
        GameObject aw = Instantiate(Resources.Load("UI/AwardUi/Awaard_" + ServerDataQuest.awardDay, typeof(GameObject))) as GameObject;
        aw.GetComponent<AwardLang>().parent = awardPanel;

        // Adds one to the stored count for this award, so repeated wins accumulate.
        ZPlayerPrefs.SetInt("award_" + ServerDataQuest.awardDay, ZPlayerPrefs.GetInt("award_" + ServerDataQuest.awardDay) + 1);
    }

    public void CrashCar()
    {
        // Pins that reach the road during the 4 s delay still count, because score is read only
        // when OpenScorePanel runs.
        Invoke("OpenScorePanel", 4f);
    }

    public void OpenScorePanel()
    {
        if(openSCPanel)
        {
            // A strike from the previous attempt adds 5 to this one before it is stored; for
            // example, 4 pins after a strike record 9.
            if (strike)
            {
                score = score + 5;
                strike = false;
            }
            panelRace.SetActive(false);
            panelScore.SetActive(true);
            panelButton.SetActive(false);
            // Only attempts 0 to 9 store a slot; at 10 or more no slot changes and the total is
            // recomputed from the existing values.
            if (attempt == 0)
            {
                scoreAtempt[0] = score;
            }
            if (attempt == 1)
            {
                scoreAtempt[1] = score;
            }
            if (attempt == 2)
            {
                scoreAtempt[2] = score;
            }
            if (attempt == 3)
            {
                scoreAtempt[3] = score;
            }
            if (attempt == 4)
            {
                scoreAtempt[4] = score;
            }
            if (attempt == 5)
            {
                scoreAtempt[5] = score;
            }
            if (attempt == 6)
            {
                scoreAtempt[6] = score;
            }
            if (attempt == 7)
            {
                scoreAtempt[7] = score;
            }
            if (attempt == 8)
            {
                scoreAtempt[8] = score;
            }
            if (attempt == 9)
            {
                scoreAtempt[9] = score;
            }
            // ScoreText runs before attempt advances, so it shows slots 0 through the one just
            // stored.
            ScoreText();
            totalScore = scoreAtempt[0] + scoreAtempt[1] + scoreAtempt[2] + scoreAtempt[3] + scoreAtempt[4] + scoreAtempt[5] + scoreAtempt[6] + scoreAtempt[7] + scoreAtempt[8] + scoreAtempt[9];
            totalScoreText.text = totalScore.ToString();
            // Advancing here, not in NextButton, lets NextButton see 10 right after the tenth
            // panel.
            attempt++;
            score = 0;
            CameraF();
            soundCar.VolumeNull();
            // Only 10 pins actually knocked down in this scene set a strike for the next attempt;
            // for example, 9 pins plus a 5-point bonus does not.
            if (scoreStrike == 10)
            {
                strike = true;
            }
            openSCPanel = false;
        }
    }

    /// <summary>
    /// Moves the camera rig to the finish view and sets the child camera's field of view to 40.
    /// </summary>
    void CameraF()
    {
        CamraCar.finishCamera = false;
        _camera.GetComponent<Transform>().position = posFinishCamera.position;
        _camera.GetComponent<Transform>().rotation = posFinishCamera.rotation;
        _camera.GetComponentInChildren<Camera>().fieldOfView = 40;
    }

    /// <summary>
    /// Any collider entering this trigger fires it, not only the car, and fin limits the effect to
    /// the first entry.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (fin)
        {
            CamraCar.finishCamera = false;
            _camera.GetComponent<Transform>().position = posCamera.position;
            _camera.GetComponent<Transform>().rotation = posCamera.rotation;
            _camera.GetComponentInChildren<Camera>().fieldOfView = 40;
            // The delay here is 5 s against 4 s in CrashCar; whichever fires first shows the
            // panel, and the other is ignored.
            Invoke("OpenScorePanel", 5f);
            fin = false;
        }
    }

    /// <summary>
    /// For an attempt n from 0 to 9, blanks every label and then writes slots 0 to n; at attempt 3,
    /// labels 0 to 3 show numbers and the rest show a space. Needs at least n + 1 labels, and at 10
    /// or more nothing changes.
    /// </summary>
    void ScoreText()
    {
        if (attempt == 0)
        {
            for (int i = 0; i < scoreAttemptText.Length; i++)
            {
                scoreAttemptText[i].text = " ";
            }
            scoreAttemptText[0].text = scoreAtempt[0].ToString();
        }
        if (attempt == 1)
        {
            for (int i = 0; i < scoreAttemptText.Length; i++)
            {
                scoreAttemptText[i].text = " ";
            }
            scoreAttemptText[0].text = scoreAtempt[0].ToString();
            scoreAttemptText[1].text = scoreAtempt[1].ToString();
        }
        if (attempt == 2)
        {
            for (int i = 0; i < scoreAttemptText.Length; i++)
            {
                scoreAttemptText[i].text = " ";
            }
            scoreAttemptText[0].text = scoreAtempt[0].ToString();
            scoreAttemptText[1].text = scoreAtempt[1].ToString();
            scoreAttemptText[2].text = scoreAtempt[2].ToString();
        }
        if (attempt == 3)
        {
            for (int i = 0; i < scoreAttemptText.Length; i++)
            {
                scoreAttemptText[i].text = " ";
            }
            scoreAttemptText[0].text = scoreAtempt[0].ToString();
            scoreAttemptText[1].text = scoreAtempt[1].ToString();
            scoreAttemptText[2].text = scoreAtempt[2].ToString();
            scoreAttemptText[3].text = scoreAtempt[3].ToString();
        }
        if (attempt == 4)
        {
            for (int i = 0; i < scoreAttemptText.Length; i++)
            {
                scoreAttemptText[i].text = " ";
            }
            scoreAttemptText[0].text = scoreAtempt[0].ToString();
            scoreAttemptText[1].text = scoreAtempt[1].ToString();
            scoreAttemptText[2].text = scoreAtempt[2].ToString();
            scoreAttemptText[3].text = scoreAtempt[3].ToString();
            scoreAttemptText[4].text = scoreAtempt[4].ToString();
        }
        if (attempt == 5)
        {
            for (int i = 0; i < scoreAttemptText.Length; i++)
            {
                scoreAttemptText[i].text = " ";
            }
            scoreAttemptText[0].text = scoreAtempt[0].ToString();
            scoreAttemptText[1].text = scoreAtempt[1].ToString();
            scoreAttemptText[2].text = scoreAtempt[2].ToString();
            scoreAttemptText[3].text = scoreAtempt[3].ToString();
            scoreAttemptText[4].text = scoreAtempt[4].ToString();
            scoreAttemptText[5].text = scoreAtempt[5].ToString();
        }
        if (attempt == 6)
        {
            for (int i = 0; i < scoreAttemptText.Length; i++)
            {
                scoreAttemptText[i].text = " ";
            }
            scoreAttemptText[0].text = scoreAtempt[0].ToString();
            scoreAttemptText[1].text = scoreAtempt[1].ToString();
            scoreAttemptText[2].text = scoreAtempt[2].ToString();
            scoreAttemptText[3].text = scoreAtempt[3].ToString();
            scoreAttemptText[4].text = scoreAtempt[4].ToString();
            scoreAttemptText[5].text = scoreAtempt[5].ToString();
            scoreAttemptText[6].text = scoreAtempt[6].ToString();
        }
        if (attempt == 7)
        {
            for (int i = 0; i < scoreAttemptText.Length; i++)
            {
                scoreAttemptText[i].text = " ";
            }
            scoreAttemptText[0].text = scoreAtempt[0].ToString();
            scoreAttemptText[1].text = scoreAtempt[1].ToString();
            scoreAttemptText[2].text = scoreAtempt[2].ToString();
            scoreAttemptText[3].text = scoreAtempt[3].ToString();
            scoreAttemptText[4].text = scoreAtempt[4].ToString();
            scoreAttemptText[5].text = scoreAtempt[5].ToString();
            scoreAttemptText[6].text = scoreAtempt[6].ToString();
            scoreAttemptText[7].text = scoreAtempt[7].ToString();
        }
        if (attempt == 8)
        {
            for (int i = 0; i < scoreAttemptText.Length; i++)
            {
                scoreAttemptText[i].text = " ";
            }
            scoreAttemptText[0].text = scoreAtempt[0].ToString();
            scoreAttemptText[1].text = scoreAtempt[1].ToString();
            scoreAttemptText[2].text = scoreAtempt[2].ToString();
            scoreAttemptText[3].text = scoreAtempt[3].ToString();
            scoreAttemptText[4].text = scoreAtempt[4].ToString();
            scoreAttemptText[5].text = scoreAtempt[5].ToString();
            scoreAttemptText[6].text = scoreAtempt[6].ToString();
            scoreAttemptText[7].text = scoreAtempt[7].ToString();
            scoreAttemptText[8].text = scoreAtempt[8].ToString();
        }
        if (attempt == 9)
        {
            for (int i = 0; i < scoreAttemptText.Length; i++)
            {
                scoreAttemptText[i].text = " ";
            }
            scoreAttemptText[0].text = scoreAtempt[0].ToString();
            scoreAttemptText[1].text = scoreAtempt[1].ToString();
            scoreAttemptText[2].text = scoreAtempt[2].ToString();
            scoreAttemptText[3].text = scoreAtempt[3].ToString();
            scoreAttemptText[4].text = scoreAtempt[4].ToString();
            scoreAttemptText[5].text = scoreAtempt[5].ToString();
            scoreAttemptText[6].text = scoreAtempt[6].ToString();
            scoreAttemptText[7].text = scoreAtempt[7].ToString();
            scoreAttemptText[8].text = scoreAtempt[8].ToString();
            scoreAttemptText[9].text = scoreAtempt[9].ToString();
        }
    }

    /// <summary>
    /// Starts the fade from a fully transparent overlay and sets the time scale to 1, so the fade
    /// and the delayed load also run after Pause.
    /// </summary>
    void Alpha()
    {
        Time.timeScale = 1;
        alphaCanel = false;
        black.enabled = true;
        Color c = black.color;
        c.a = 0f;
        black.color = c;
    }

    void LoadMenuScene()
    {
        // Leaving for the menu ends the series.
        attempt = 0;
        scoreAtempt = new int[10];
        strike = false;
        Application.LoadLevelAsync("LoadMenu");
        Time.timeScale = 1;
    }

    /// <summary>
    /// Reloads the bowling scene without touching the statics, so attempt, scoreAtempt and strike
    /// carry into the next attempt.
    /// </summary>
    void LoadScene()
    {
        Application.LoadLevelAsync("loadBowling");
        Time.timeScale = 1;
    }

    void Update()
    {
        // Adds 1.3 alpha per second of scaled time, so starting from 0 the overlay is opaque after
        // about 0.77 s, before the 1.3 s load delays end.
        if (!alphaCanel)
        {
            Color colorA = black.color;
            if (colorA.a < 1f)
            {
                colorA.a += 1.3f * Time.deltaTime;
                Time.timeScale = 1;
            }
            black.color = colorA;
            if (colorA.a >= 1)
            {
                colorA.a = 1;
                Time.timeScale = 1;
            }
        }
    }

    void Language()
    {
        // Indices follow the label order set on the component, and the three Next buttons share
        // one word.
        lang[0].text = LocalizationManagerLevel.instance.GetWord("Win");
        lang[1].text = LocalizationManagerLevel.instance.GetWord("Next");
        lang[2].text = LocalizationManagerLevel.instance.GetWord("Next");
        lang[3].text = LocalizationManagerLevel.instance.GetWord("Next");
        lang[4].text = LocalizationManagerLevel.instance.GetWord("Menu");
        lang[5].text = LocalizationManagerLevel.instance.GetWord("Resume");
        lang[6].text = LocalizationManagerLevel.instance.GetWord("Pause");
    }
}
