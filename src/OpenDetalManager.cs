/*
 * Shows notification markers for car parts that the player's reputation has unlocked but that have
 * not yet been opened for the current car, and records those parts as seen when their category is
 * opened. Start prepares ZPlayerPrefs and schedules _start one second later, and Upd schedules the
 * same pass again. _start reads reputation, finds the Player-tagged car, hides every marker,
 * clears the per-part flags, then runs nine category checks. Each check compares reputation with a
 * threshold array from RPcar and reads a per-car PlayerPrefs key; an unseen unlocked part lights
 * the garage, tuning and category markers and sets that part's flag. The public Open methods act
 * on those flags, so they do something only after a pass: they write 1 to each flagged part's key
 * and hide the markers.
 */
using UnityEngine;

public class OpenDetalManager : MonoBehaviour
{
    /// <summary>
    /// Threshold source for the current car, taken from the Player-tagged object in _start. The
    /// category checks read its arrays at fixed indices, so each array must be at least as long as
    /// its check reads: engineRp 5, tunEngineRp 10, gearRp 6, suspensionRp 4, and turboRp, tiresRp,
    /// nitroRp, massRp and coolingRp 6 each. A shorter array throws IndexOutOfRangeException and
    /// stops the checks that follow it.
    /// </summary>
    private RPcar rpCar;
    /// <summary>
    /// Prefix for every seen key, joined to the part suffix with no separator: a car named Car1
    /// gives keys such as Car1engine_0 and Car1tunEngine_9. It is set in the same pass as the
    /// flags, so an Open method writes its keys for the car whose flags it is acting on.
    /// </summary>
    private string nameCar;
    /// <summary>
    /// Reputation, read once per pass. Every check compares it strictly, so a part whose threshold
    /// exactly equals rp stays locked until rp rises above that threshold.
    /// </summary>
    private float rp;
    /// <summary>
    /// Top-level marker shared by all nine categories. A flagged part in any category turns it on,
    /// and any Open method that finds a flag turns it off.
    /// </summary>
    public GameObject garage;
    /// <summary>
    /// Second-level marker, handled exactly like garage: every check turns it on together with
    /// garage, and every Open block turns it off together with garage.
    /// </summary>
    public GameObject tuning;
    /// <summary>
    /// Each category marker below is turned on by its own check, and turned off by AllFalse or by
    /// its own Open method.
    /// </summary>
    public GameObject engine;   // OТКРЫТИЕ ДЕТАЛИ ДВИГАТЕЛЯ
    public GameObject tunEngine;    // ОТКРЫТИЕ ТЮНИНГА ДВИГАТЕЛЯ
    public GameObject transmission; // ОТКРЫТИЕ КОРОБКИ
    public GameObject suspension;   // ОТКРЫТИЕ ПОДВЕСКИ
    public GameObject turbine;  // ОТКРЫТИЕ НАДДУВА
    public GameObject tires;    // ОТКРЫТИЕ ШИН
    public GameObject nitro;    // ОТКРЫТИЕ НИТРО
    public GameObject mass; // ОТКРЫТИЕ МАССЫ
    public GameObject cooling;  // ОТКРЫТИЕ ДЕТАЛИ СИСТЕМЫ ОХЛАЖДЕНИЯ
    /// <summary>
    /// Per-part flags meaning "flagged in the last pass as unlocked and unseen". They are set in the
    /// category checks and read only by the Open methods. They are not saved; the saved seen state
    /// lives in PlayerPrefs under the car name plus part key.
    /// </summary>
    private bool engine_0;
    private bool engine_1;
    private bool engine_2;
    private bool engine_3;
    private bool engine_4;
    private bool tunEngine_0;
    private bool tunEngine_1;
    private bool tunEngine_2;
    private bool tunEngine_3;
    private bool tunEngine_4;
    private bool tunEngine_5;
    private bool tunEngine_6;
    private bool tunEngine_7;
    private bool tunEngine_8;
    private bool tunEngine_9;
    /// <summary>
    /// Flags for the six gearbox parts. The field names read transmisiion, but the keys they guard
    /// use the transmission_ suffix, so a search for the key text will not find these fields.
    /// </summary>
    private bool transmisiion_0;
    private bool transmisiion_1;
    private bool transmisiion_2;
    private bool transmisiion_3;
    private bool transmisiion_4;
    private bool transmisiion_5;
    private bool suspension_0;
    private bool suspension_1;
    private bool suspension_2;
    private bool suspension_3;
    private bool turbine_0;
    private bool turbine_1;
    private bool turbine_2;
    private bool turbine_3;
    private bool turbine_4;
    private bool turbine_5;
    private bool tires_0;
    private bool tires_1;
    private bool tires_2;
    private bool tires_3;
    private bool tires_4;
    private bool tires_5;
    private bool nitro_0;
    private bool nitro_1;
    private bool nitro_2;
    private bool nitro_3;
    private bool nitro_4;
    private bool nitro_5;
    private bool mass_0;
    private bool mass_1;
    private bool mass_2;
    private bool mass_3;
    private bool mass_4;
    private bool mass_5;
    private bool cooling_0;
    private bool cooling_1;
    private bool cooling_2;
    private bool cooling_3;
    private bool cooling_4;
    private bool cooling_5;

    void Start()
    {
        // ZPlayerPrefs has to be initialised before _start reads ReputationPoints through it. The
        // seen keys are read and written through Unity's PlayerPrefs instead.
        ZPlayerPrefs.Initialize("YOUR_PREFS_PASSWORD", "YOUR_PREFS_SALT");
        // Invoke looks _start up by its string name and runs it one second later. If _start is
        // renamed, this string and the one in Upd must change with it, or the pass never runs. If
        // no Player-tagged object exists by then, the pass changes nothing.
        Invoke("_start", 1f);
    }

    /// <summary>
    /// Public entry that reruns the whole pass one second after the call. Each call queues its own
    /// Invoke, so several calls within that second run the pass several times. Each run repeats the
    /// same clear-and-check steps on the same data, so the end state is the same as after a single
    /// run.
    /// </summary>
    public void Upd()
    {
        Invoke("_start", 1f);
    }

    /// <summary>
    /// One full recompute pass. It is public, so other code can also call it directly without the
    /// delay. rp, rpCar and nameCar must be refreshed before the checks run, because every check
    /// and every later Open call reads those fields.
    /// </summary>
    public void _start()
    {
        rp = ZPlayerPrefs.GetFloat("ReputationPoints");
        // FindGameObjectWithTag returns an active object tagged Player, or null. When it returns
        // null, rp is still updated, but markers, flags, rpCar and nameCar keep whatever the
        // previous pass left.
        GameObject car = GameObject.FindGameObjectWithTag("Player");
        if (car != null)
        {
            // Both components must be on the tagged object. A missing CarController throws here,
            // before any marker is cleared. A missing RPcar leaves rpCar null, and the first
            // threshold read in Engine then throws.
            rpCar = car.GetComponent<RPcar>();
            nameCar = car.GetComponent<CarController>().nameCar;
            // Every marker and flag is cleared first, so after this pass only categories that
            // still have an unseen unlocked part show one, and an Open method marks only this
            // car's flagged parts. Without this, a marker cleared in another session would stay lit.
            AllFalse();
            engine_0 = engine_1 = engine_2 = engine_3 = engine_4 = false;
            tunEngine_0 = tunEngine_1 = tunEngine_2 = tunEngine_3 = tunEngine_4 = false;
            tunEngine_5 = tunEngine_6 = tunEngine_7 = tunEngine_8 = tunEngine_9 = false;
            transmisiion_0 = transmisiion_1 = transmisiion_2 = transmisiion_3 = transmisiion_4 = transmisiion_5 = false;
            suspension_0 = suspension_1 = suspension_2 = suspension_3 = false;
            turbine_0 = turbine_1 = turbine_2 = turbine_3 = turbine_4 = turbine_5 = false;
            tires_0 = tires_1 = tires_2 = tires_3 = tires_4 = tires_5 = false;
            nitro_0 = nitro_1 = nitro_2 = nitro_3 = nitro_4 = nitro_5 = false;
            mass_0 = mass_1 = mass_2 = mass_3 = mass_4 = mass_5 = false;
            cooling_0 = cooling_1 = cooling_2 = cooling_3 = cooling_4 = cooling_5 = false;
            // The checks only turn markers on and set flags, so their order does not change the
            // result. garage and tuning end up active if any category found an unseen unlocked
            // part. If one check throws, the checks after it do not run, and their markers stay
            // hidden from AllFalse.
            Engine();
            TuningEngine();
            Transmission();
            Suspension();
            Turbine();
            Tires();
            Nitro();
            Mass();
            Cooling();
        }
    }

    /// <summary>
    /// Hides all eleven markers. Every public GameObject field must be assigned in the Inspector;
    /// otherwise SetActive on the missing one throws, and the pass stops before any check runs.
    /// </summary>
    void AllFalse()
    {
        garage.SetActive(false);
        tuning.SetActive(false);
        engine.SetActive(false);
        tunEngine.SetActive(false);
        transmission.SetActive(false);
        suspension.SetActive(false);
        turbine.SetActive(false);
        tires.SetActive(false);
        nitro.SetActive(false);
        mass.SetActive(false);
        cooling.SetActive(false);
    }

    /// <summary>
    /// Flags each of the five engine parts whose threshold rp exceeds and whose seen key still
    /// reads 0. Example: with rp 1200 and engineRp holding 500, 1000, 1500, 2000, 3000, parts 0 and
    /// 1 pass the threshold. If Car1engine_0 already holds 1, only engine_1 is set, and garage,
    /// tuning and engine are shown.
    /// </summary>
    void Engine()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never written, so a part counts as
        // unseen until an Open method stores 1 under its key. The five blocks are independent, so
        // one pass can flag several engine parts, and one OpenEngine call records all of them.
        if (rp > rpCar.engineRp[0] && PlayerPrefs.GetInt(nameCar + "engine_0") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            engine.SetActive(true);
            engine_0 = true;
        }
        if (rp > rpCar.engineRp[1] && PlayerPrefs.GetInt(nameCar + "engine_1") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            engine.SetActive(true);
            engine_1 = true;
        }
        if (rp > rpCar.engineRp[2] && PlayerPrefs.GetInt(nameCar + "engine_2") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            engine.SetActive(true);
            engine_2 = true;
        }
        if (rp > rpCar.engineRp[3] && PlayerPrefs.GetInt(nameCar + "engine_3") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            engine.SetActive(true);
            engine_3 = true;
        }
        if (rp > rpCar.engineRp[4] && PlayerPrefs.GetInt(nameCar + "engine_4") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            engine.SetActive(true);
            engine_4 = true;
        }
    }

    /// <summary>
    /// Records as seen every engine part the last pass flagged, by storing 1 under its key, then
    /// hides garage, tuning and engine. Flags are not cleared here, so a second call writes the
    /// same value to the same keys. A part unlocked after the last pass is not recorded until a new
    /// pass flags it. With no flag set, nothing changes.
    /// </summary>
    public void OpenEngine()
    {
        // A false flag skips its block, so a part that is still locked or was already seen is not
        // written. Every true block hides the same three markers, and hiding an already hidden
        // object again changes nothing.
        if (engine_0)
        {
            PlayerPrefs.SetInt(nameCar + "engine_0", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            engine.SetActive(false);
        }
        if (engine_1)
        {
            PlayerPrefs.SetInt(nameCar + "engine_1", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            engine.SetActive(false);
        }
        if (engine_2)
        {
            PlayerPrefs.SetInt(nameCar + "engine_2", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            engine.SetActive(false);
        }
        if (engine_3)
        {
            PlayerPrefs.SetInt(nameCar + "engine_3", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            engine.SetActive(false);
        }
        if (engine_4)
        {
            PlayerPrefs.SetInt(nameCar + "engine_4", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            engine.SetActive(false);
        }
    }

    /// <summary>
    /// Same check pattern as Engine, over ten parts, indices 0 to 9. tunEngineRp must therefore
    /// hold at least ten entries, and key suffixes tunEngine_0 to tunEngine_9 pair with the fields
    /// of the same names.
    /// </summary>
    void TuningEngine()
    {
        if (rp > rpCar.tunEngineRp[0] && PlayerPrefs.GetInt(nameCar + "tunEngine_0") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tunEngine.SetActive(true);
            tunEngine_0 = true;
        }
        if (rp > rpCar.tunEngineRp[1] && PlayerPrefs.GetInt(nameCar + "tunEngine_1") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tunEngine.SetActive(true);
            tunEngine_1 = true;
        }
        if (rp > rpCar.tunEngineRp[2] && PlayerPrefs.GetInt(nameCar + "tunEngine_2") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tunEngine.SetActive(true);
            tunEngine_2 = true;
        }
        if (rp > rpCar.tunEngineRp[3] && PlayerPrefs.GetInt(nameCar + "tunEngine_3") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tunEngine.SetActive(true);
            tunEngine_3 = true;
        }
        if (rp > rpCar.tunEngineRp[4] && PlayerPrefs.GetInt(nameCar + "tunEngine_4") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tunEngine.SetActive(true);
            tunEngine_4 = true;
        }
        if (rp > rpCar.tunEngineRp[5] && PlayerPrefs.GetInt(nameCar + "tunEngine_5") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tunEngine.SetActive(true);
            tunEngine_5 = true;
        }
        if (rp > rpCar.tunEngineRp[6] && PlayerPrefs.GetInt(nameCar + "tunEngine_6") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tunEngine.SetActive(true);
            tunEngine_6 = true;
        }
        if (rp > rpCar.tunEngineRp[7] && PlayerPrefs.GetInt(nameCar + "tunEngine_7") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tunEngine.SetActive(true);
            tunEngine_7 = true;
        }
        if (rp > rpCar.tunEngineRp[8] && PlayerPrefs.GetInt(nameCar + "tunEngine_8") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tunEngine.SetActive(true);
            tunEngine_8 = true;
        }
        if (rp > rpCar.tunEngineRp[9] && PlayerPrefs.GetInt(nameCar + "tunEngine_9") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tunEngine.SetActive(true);
            tunEngine_9 = true;
        }
    }

    /// <summary>
    /// Stores 1 for each flagged engine-tuning part and hides garage, tuning and tunEngine. It
    /// reads only the ten tunEngine flags, so engine parts flagged in the same pass stay unrecorded
    /// until OpenEngine runs.
    /// </summary>
    public void OpenTuningEngine()
    {
        if (tunEngine_0)
        {
            PlayerPrefs.SetInt(nameCar + "tunEngine_0", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tunEngine.SetActive(false);
        }
        if (tunEngine_1)
        {
            PlayerPrefs.SetInt(nameCar + "tunEngine_1", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tunEngine.SetActive(false);
        }
        if (tunEngine_2)
        {
            PlayerPrefs.SetInt(nameCar + "tunEngine_2", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tunEngine.SetActive(false);
        }
        if (tunEngine_3)
        {
            PlayerPrefs.SetInt(nameCar + "tunEngine_3", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tunEngine.SetActive(false);
        }
        if (tunEngine_4)
        {
            PlayerPrefs.SetInt(nameCar + "tunEngine_4", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tunEngine.SetActive(false);
        }
        if (tunEngine_5)
        {
            PlayerPrefs.SetInt(nameCar + "tunEngine_5", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tunEngine.SetActive(false);
        }
        if (tunEngine_6)
        {
            PlayerPrefs.SetInt(nameCar + "tunEngine_6", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tunEngine.SetActive(false);
        }
        if (tunEngine_7)
        {
            PlayerPrefs.SetInt(nameCar + "tunEngine_7", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tunEngine.SetActive(false);
        }
        if (tunEngine_8)
        {
            PlayerPrefs.SetInt(nameCar + "tunEngine_8", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tunEngine.SetActive(false);
        }
        if (tunEngine_9)
        {
            PlayerPrefs.SetInt(nameCar + "tunEngine_9", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tunEngine.SetActive(false);
        }
    }

    /// <summary>
    /// Checks the six gearbox parts against gearRp. Index i of gearRp pairs with key suffix
    /// transmission_i and field transmisiion_i, so a change to one of the three has to be matched
    /// in the other two and in OpenTransmission.
    /// </summary>
    void Transmission()
    {
        // Example: with rp 300 and gearRp[0] of 300, the strict comparison fails, so
        // transmission_0 stays unflagged even when its key reads 0.
        if (rp > rpCar.gearRp[0] && PlayerPrefs.GetInt(nameCar + "transmission_0") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            transmission.SetActive(true);
            transmisiion_0 = true;
        }
        if (rp > rpCar.gearRp[1] && PlayerPrefs.GetInt(nameCar + "transmission_1") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            transmission.SetActive(true);
            transmisiion_1 = true;
        }
        if (rp > rpCar.gearRp[2] && PlayerPrefs.GetInt(nameCar + "transmission_2") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            transmission.SetActive(true);
            transmisiion_2 = true;
        }
        if (rp > rpCar.gearRp[3] && PlayerPrefs.GetInt(nameCar + "transmission_3") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            transmission.SetActive(true);
            transmisiion_3 = true;
        }
        if (rp > rpCar.gearRp[4] && PlayerPrefs.GetInt(nameCar + "transmission_4") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            transmission.SetActive(true);
            transmisiion_4 = true;
        }
        if (rp > rpCar.gearRp[5] && PlayerPrefs.GetInt(nameCar + "transmission_5") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            transmission.SetActive(true);
            transmisiion_5 = true;
        }
    }

    /// <summary>
    /// Writes 1 under the transmission_ key of each flagged gearbox part, then hides garage, tuning
    /// and transmission. The suffixes here must match the ones Transmission reads, or a part would
    /// be recorded under one key and checked under another.
    /// </summary>
    public void OpenTransmission()
    {
        if (transmisiion_0)
        {
            PlayerPrefs.SetInt(nameCar + "transmission_0", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            transmission.SetActive(false);
        }
        if (transmisiion_1)
        {
            PlayerPrefs.SetInt(nameCar + "transmission_1", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            transmission.SetActive(false);
        }
        if (transmisiion_2)
        {
            PlayerPrefs.SetInt(nameCar + "transmission_2", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            transmission.SetActive(false);
        }
        if (transmisiion_3)
        {
            PlayerPrefs.SetInt(nameCar + "transmission_3", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            transmission.SetActive(false);
        }
        if (transmisiion_4)
        {
            PlayerPrefs.SetInt(nameCar + "transmission_4", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            transmission.SetActive(false);
        }
        if (transmisiion_5)
        {
            PlayerPrefs.SetInt(nameCar + "transmission_5", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            transmission.SetActive(false);
        }
    }

    /// <summary>
    /// Checks only four suspension parts, so suspensionRp needs just four entries. Any entries
    /// beyond the fourth are never read here.
    /// </summary>
    void Suspension()
    {
        if (rp > rpCar.suspensionRp[0] && PlayerPrefs.GetInt(nameCar + "suspension_0") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            suspension.SetActive(true);
            suspension_0 = true;
        }
        if (rp > rpCar.suspensionRp[1] && PlayerPrefs.GetInt(nameCar + "suspension_1") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            suspension.SetActive(true);
            suspension_1 = true;
        }
        if (rp > rpCar.suspensionRp[2] && PlayerPrefs.GetInt(nameCar + "suspension_2") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            suspension.SetActive(true);
            suspension_2 = true;
        }
        if (rp > rpCar.suspensionRp[3] && PlayerPrefs.GetInt(nameCar + "suspension_3") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            suspension.SetActive(true);
            suspension_3 = true;
        }
    }

    /// <summary>
    /// Stores 1 for each flagged suspension part and hides garage, tuning and suspension. The four
    /// blocks are independent, so two parts flagged in one pass are both recorded by one call.
    /// </summary>
    public void OpenSuspension()
    {
        if (suspension_0)
        {
            PlayerPrefs.SetInt(nameCar + "suspension_0", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            suspension.SetActive(false);
        }
        if (suspension_1)
        {
            PlayerPrefs.SetInt(nameCar + "suspension_1", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            suspension.SetActive(false);
        }
        if (suspension_2)
        {
            PlayerPrefs.SetInt(nameCar + "suspension_2", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            suspension.SetActive(false);
        }
        if (suspension_3)
        {
            PlayerPrefs.SetInt(nameCar + "suspension_3", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            suspension.SetActive(false);
        }
    }

    /// <summary>
    /// Checks the six boost parts against turboRp, under keys with the turbine_ suffix. As in the
    /// other checks, a part is flagged only when rp exceeds its threshold and its key still reads
    /// 0.
    /// </summary>
    void Turbine()
    {
        if (rp > rpCar.turboRp[0] && PlayerPrefs.GetInt(nameCar + "turbine_0") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            turbine.SetActive(true);
            turbine_0 = true;
        }
        if (rp > rpCar.turboRp[1] && PlayerPrefs.GetInt(nameCar + "turbine_1") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            turbine.SetActive(true);
            turbine_1 = true;
        }
        if (rp > rpCar.turboRp[2] && PlayerPrefs.GetInt(nameCar + "turbine_2") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            turbine.SetActive(true);
            turbine_2 = true;
        }
        if (rp > rpCar.turboRp[3] && PlayerPrefs.GetInt(nameCar + "turbine_3") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            turbine.SetActive(true);
            turbine_3 = true;
        }
        if (rp > rpCar.turboRp[4] && PlayerPrefs.GetInt(nameCar + "turbine_4") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            turbine.SetActive(true);
            turbine_4 = true;
        }
        if (rp > rpCar.turboRp[5] && PlayerPrefs.GetInt(nameCar + "turbine_5") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            turbine.SetActive(true);
            turbine_5 = true;
        }
    }

    /// <summary>
    /// Records each flagged boost part under its turbine_ key and hides garage, tuning and turbine.
    /// The markers come back on a later pass only if some boost part is still unseen by then.
    /// </summary>
    public void OpenTurbine()
    {
        if (turbine_0)
        {
            PlayerPrefs.SetInt(nameCar + "turbine_0", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            turbine.SetActive(false);
        }
        if (turbine_1)
        {
            PlayerPrefs.SetInt(nameCar + "turbine_1", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            turbine.SetActive(false);
        }
        if (turbine_2)
        {
            PlayerPrefs.SetInt(nameCar + "turbine_2", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            turbine.SetActive(false);
        }
        if (turbine_3)
        {
            PlayerPrefs.SetInt(nameCar + "turbine_3", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            turbine.SetActive(false);
        }
        if (turbine_4)
        {
            PlayerPrefs.SetInt(nameCar + "turbine_4", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            turbine.SetActive(false);
        }
        if (turbine_5)
        {
            PlayerPrefs.SetInt(nameCar + "turbine_5", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            turbine.SetActive(false);
        }
    }

    /// <summary>
    /// Checks the six tyre parts against tiresRp. A part that was recorded earlier keeps its key at
    /// 1, so it is skipped even when rp is far above its threshold.
    /// </summary>
    void Tires()
    {
        if (rp > rpCar.tiresRp[0] && PlayerPrefs.GetInt(nameCar + "tires_0") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tires.SetActive(true);
            tires_0 = true;
        }
        if (rp > rpCar.tiresRp[1] && PlayerPrefs.GetInt(nameCar + "tires_1") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tires.SetActive(true);
            tires_1 = true;
        }
        if (rp > rpCar.tiresRp[2] && PlayerPrefs.GetInt(nameCar + "tires_2") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tires.SetActive(true);
            tires_2 = true;
        }
        if (rp > rpCar.tiresRp[3] && PlayerPrefs.GetInt(nameCar + "tires_3") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tires.SetActive(true);
            tires_3 = true;
        }
        if (rp > rpCar.tiresRp[4] && PlayerPrefs.GetInt(nameCar + "tires_4") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tires.SetActive(true);
            tires_4 = true;
        }
        if (rp > rpCar.tiresRp[5] && PlayerPrefs.GetInt(nameCar + "tires_5") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            tires.SetActive(true);
            tires_5 = true;
        }
    }

    /// <summary>
    /// Stores 1 for each flagged tyre part and hides garage, tuning and tires. The keys are per
    /// car, so recording a part here leaves the same index unseen for any other car name.
    /// </summary>
    public void OpenTires()
    {
        if (tires_0)
        {
            PlayerPrefs.SetInt(nameCar + "tires_0", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tires.SetActive(false);
        }
        if (tires_1)
        {
            PlayerPrefs.SetInt(nameCar + "tires_1", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tires.SetActive(false);
        }
        if (tires_2)
        {
            PlayerPrefs.SetInt(nameCar + "tires_2", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tires.SetActive(false);
        }
        if (tires_3)
        {
            PlayerPrefs.SetInt(nameCar + "tires_3", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tires.SetActive(false);
        }
        if (tires_4)
        {
            PlayerPrefs.SetInt(nameCar + "tires_4", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tires.SetActive(false);
        }
        if (tires_5)
        {
            PlayerPrefs.SetInt(nameCar + "tires_5", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            tires.SetActive(false);
        }
    }

    /// <summary>
    /// Checks the six nitro parts against nitroRp under nitro_ keys. Every block that passes turns
    /// on the same three markers, so two passing blocks still leave a single visible nitro marker.
    /// </summary>
    void Nitro()
    {
        if (rp > rpCar.nitroRp[0] && PlayerPrefs.GetInt(nameCar + "nitro_0") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            nitro.SetActive(true);
            nitro_0 = true;
        }
        if (rp > rpCar.nitroRp[1] && PlayerPrefs.GetInt(nameCar + "nitro_1") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            nitro.SetActive(true);
            nitro_1 = true;
        }
        if (rp > rpCar.nitroRp[2] && PlayerPrefs.GetInt(nameCar + "nitro_2") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            nitro.SetActive(true);
            nitro_2 = true;
        }
        if (rp > rpCar.nitroRp[3] && PlayerPrefs.GetInt(nameCar + "nitro_3") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            nitro.SetActive(true);
            nitro_3 = true;
        }
        if (rp > rpCar.nitroRp[4] && PlayerPrefs.GetInt(nameCar + "nitro_4") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            nitro.SetActive(true);
            nitro_4 = true;
        }
        if (rp > rpCar.nitroRp[5] && PlayerPrefs.GetInt(nameCar + "nitro_5") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            nitro.SetActive(true);
            nitro_5 = true;
        }
    }

    /// <summary>
    /// Records each flagged nitro part as seen and hides garage, tuning and nitro. Flags stay true
    /// afterwards, so calling this again before the next pass writes the same keys again.
    /// </summary>
    public void OpenNitro()
    {
        if (nitro_0)
        {
            PlayerPrefs.SetInt(nameCar + "nitro_0", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            nitro.SetActive(false);
        }
        if (nitro_1)
        {
            PlayerPrefs.SetInt(nameCar + "nitro_1", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            nitro.SetActive(false);
        }
        if (nitro_2)
        {
            PlayerPrefs.SetInt(nameCar + "nitro_2", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            nitro.SetActive(false);
        }
        if (nitro_3)
        {
            PlayerPrefs.SetInt(nameCar + "nitro_3", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            nitro.SetActive(false);
        }
        if (nitro_4)
        {
            PlayerPrefs.SetInt(nameCar + "nitro_4", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            nitro.SetActive(false);
        }
        if (nitro_5)
        {
            PlayerPrefs.SetInt(nameCar + "nitro_5", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            nitro.SetActive(false);
        }
    }

    /// <summary>
    /// Checks the six mass parts against massRp under mass_ keys. It follows the same rules as the
    /// other checks: strict comparison, and a missing key read as 0 and so counted as unseen.
    /// </summary>
    void Mass()
    {
        if (rp > rpCar.massRp[0] && PlayerPrefs.GetInt(nameCar + "mass_0") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            mass.SetActive(true);
            mass_0 = true;
        }
        if (rp > rpCar.massRp[1] && PlayerPrefs.GetInt(nameCar + "mass_1") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            mass.SetActive(true);
            mass_1 = true;
        }
        if (rp > rpCar.massRp[2] && PlayerPrefs.GetInt(nameCar + "mass_2") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            mass.SetActive(true);
            mass_2 = true;
        }
        if (rp > rpCar.massRp[3] && PlayerPrefs.GetInt(nameCar + "mass_3") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            mass.SetActive(true);
            mass_3 = true;
        }
        if (rp > rpCar.massRp[4] && PlayerPrefs.GetInt(nameCar + "mass_4") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            mass.SetActive(true);
            mass_4 = true;
        }
        if (rp > rpCar.massRp[5] && PlayerPrefs.GetInt(nameCar + "mass_5") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            mass.SetActive(true);
            mass_5 = true;
        }
    }

    /// <summary>
    /// Stores 1 for each flagged mass part and hides garage, tuning and mass. With no mass flag set
    /// from the last pass, the markers are left as they are.
    /// </summary>
    public void OpenMass()
    {
        if (mass_0)
        {
            PlayerPrefs.SetInt(nameCar + "mass_0", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            mass.SetActive(false);
        }
        if (mass_1)
        {
            PlayerPrefs.SetInt(nameCar + "mass_1", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            mass.SetActive(false);
        }
        if (mass_2)
        {
            PlayerPrefs.SetInt(nameCar + "mass_2", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            mass.SetActive(false);
        }
        if (mass_3)
        {
            PlayerPrefs.SetInt(nameCar + "mass_3", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            mass.SetActive(false);
        }
        if (mass_4)
        {
            PlayerPrefs.SetInt(nameCar + "mass_4", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            mass.SetActive(false);
        }
        if (mass_5)
        {
            PlayerPrefs.SetInt(nameCar + "mass_5", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            mass.SetActive(false);
        }
    }

    /// <summary>
    /// Checks the six cooling parts against coolingRp. It is the last check of the pass, so if it
    /// throws on a short array, the markers set by the earlier checks remain visible.
    /// </summary>
    void Cooling()
    {
        if (rp > rpCar.coolingRp[0] && PlayerPrefs.GetInt(nameCar + "cooling_0") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            cooling.SetActive(true);
            cooling_0 = true;
        }
        if (rp > rpCar.coolingRp[1] && PlayerPrefs.GetInt(nameCar + "cooling_1") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            cooling.SetActive(true);
            cooling_1 = true;
        }
        if (rp > rpCar.coolingRp[2] && PlayerPrefs.GetInt(nameCar + "cooling_2") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            cooling.SetActive(true);
            cooling_2 = true;
        }
        if (rp > rpCar.coolingRp[3] && PlayerPrefs.GetInt(nameCar + "cooling_3") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            cooling.SetActive(true);
            cooling_3 = true;
        }
        if (rp > rpCar.coolingRp[4] && PlayerPrefs.GetInt(nameCar + "cooling_4") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            cooling.SetActive(true);
            cooling_4 = true;
        }
        if (rp > rpCar.coolingRp[5] && PlayerPrefs.GetInt(nameCar + "cooling_5") == 0)
        {
            garage.SetActive(true);
            tuning.SetActive(true);
            cooling.SetActive(true);
            cooling_5 = true;
        }
    }

    /// <summary>
    /// Records each flagged cooling part under its cooling_ key and hides garage, tuning and
    /// cooling. Like every Open method, it relies on the flags and nameCar from the most recent
    /// pass. If that pass ran for a different car than the one now shown, the keys are written
    /// under the name from that pass.
    /// </summary>
    public void OpenCooling()
    {
        if (cooling_0)
        {
            PlayerPrefs.SetInt(nameCar + "cooling_0", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            cooling.SetActive(false);
        }
        if (cooling_1)
        {
            PlayerPrefs.SetInt(nameCar + "cooling_1", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            cooling.SetActive(false);
        }
        if (cooling_2)
        {
            PlayerPrefs.SetInt(nameCar + "cooling_2", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            cooling.SetActive(false);
        }
        if (cooling_3)
        {
            PlayerPrefs.SetInt(nameCar + "cooling_3", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            cooling.SetActive(false);
        }
        if (cooling_4)
        {
            PlayerPrefs.SetInt(nameCar + "cooling_4", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            cooling.SetActive(false);
        }
        if (cooling_5)
        {
            PlayerPrefs.SetInt(nameCar + "cooling_5", 1);
            garage.SetActive(false);
            tuning.SetActive(false);
            cooling.SetActive(false);
        }
    }
}
