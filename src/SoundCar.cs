/*
 * Drives a car's engine, nitro, crash and explosion sounds from the CarController and ControlCar
 * state on the same object. Engine sound is built from fourteen AudioSource layers, each covering
 * an rpm band and pitched by rpm. Each layer fades in and out near the edges of its band, so
 * neighbouring layers crossfade. Start precomputes the band midpoints and enables the component
 * only outside the garage. Each frame, Update handles the player's exhaust effect and blown
 * engine, plays nitro behind one-shot latches, and calls EngineSoundPlay while soundOnPlay is
 * true. VolumeNull silences everything, and CrashPLay plays a random crash sound while sound is
 * on.
 */
using UnityEngine;

public class SoundCar : MonoBehaviour
{
    /// <summary>
    /// Needs at least three entries, since CrashPLay picks index 0, 1 or 2.
    /// </summary>
    public AudioSource[] crash;//звуки столкновения

    public AudioSource engineExplosion;
    public AudioSource exGears;
    public AudioSource excEffect;
    public AudioSource nos;//звучание нитро

    /// <summary>
    /// Fourteen engine layers: engine, rpmMin, rpmMax, rpmSimple and volumes are read in parallel
    /// by index 0 to 13.
    /// </summary>
    public AudioSource[] engine; // Звучание двигателя
    AudioClip[] clipIn;
    public int[] rpmMin; // Минимальные обороты
    public int[] rpmMax;//Максимальные обороты
    /// <summary>
    /// The rpm at which a layer plays at pitch 1; its pitch is the current rpm divided by this
    /// value.
    /// </summary>
    public int[] rpmSimple; // обычные обороты
    /// <summary>
    /// Peak volume per layer; every fade is clamped between 0 and this value.
    /// </summary>
    public float[] volumes; // громкость

    CarController carController;
    ControlCar controlCar;

    public float rmp; // текущие обороты
    /// <summary>
    /// Shared loop counter used by Update when muting the engine layers.
    /// </summary>
    int i;

    /// <summary>
    /// average[k] is the rpm halfway between the end of layer k and the start of layer k+1; only
    /// indices 0 to 12 are filled.
    /// </summary>
    int[] average = new int[14]; //для расчета пика звука

    //для работы с другими скриптами , чтобы взрыв не срабатывал несколько раз
    public bool expl = true;
    /// <summary>
    /// One-shot latches: each stays false after its nitro sound starts and is re-armed when
    /// nosSound is cleared.
    /// </summary>
    bool noss = true;
    bool nossBuster = true;

    /// <summary>
    /// Clearing this stops the nitro sound and re-arms both latches; Update sets it back to true in
    /// the same frame.
    /// </summary>
    public bool nosSound = true;

    /// <summary>
    /// While true, Update drives the nitro and engine layers; _start sets it outside the garage and
    /// VolumeNull clears it.
    /// </summary>
    public bool soundOnPlay = false;
    void Awake()
    {
    }

    void Start()
    {
        carController = GetComponent<CarController>();
        controlCar = GetComponent<ControlCar>();//
        //расчитываем средние обороты, для серединных пиков звука
        average[0] = (rpmMax[0] - rpmMin[1]) / 2 + rpmMin[1];
        average[1] = (rpmMax[1] - rpmMin[2]) / 2 + rpmMin[2];
        average[2] = (rpmMax[2] - rpmMin[3]) / 2 + rpmMin[3];
        average[3] = (rpmMax[3] - rpmMin[4]) / 2 + rpmMin[4];
        average[4] = (rpmMax[4] - rpmMin[5]) / 2 + rpmMin[5];
        average[5] = (rpmMax[5] - rpmMin[6]) / 2 + rpmMin[6];
        average[6] = (rpmMax[6] - rpmMin[7]) / 2 + rpmMin[7];
        average[7] = (rpmMax[7] - rpmMin[8]) / 2 + rpmMin[8];
        average[8] = (rpmMax[8] - rpmMin[9]) / 2 + rpmMin[9];
        average[9] = (rpmMax[9] - rpmMin[10]) / 2 + rpmMin[10];
        average[10] = (rpmMax[10] - rpmMin[11]) / 2 + rpmMin[11];
        average[11] = (rpmMax[11] - rpmMin[12]) / 2 + rpmMin[12];
        average[12] = (rpmMax[12] - rpmMin[13]) / 2 + rpmMin[13];
        _start();
    }

    public void _start()
    {
        // In the garage the component disables itself, so Update no longer runs and no engine or
        // nitro sound is driven.
        if (!ManagerGarage.garage)
        {
            enabled = true;
            soundOnPlay = true;
        }
        else
            enabled = false;
    }

    //если вызывается конец гонки включая аварию 
    public void VolumeNull()
    {
        //больше не включается звук двигателя
        soundOnPlay = false;

        // These zeroed volumes stay at zero only because soundOnPlay is now false, which stops
        // Update from calling EngineSoundPlay.
        for (int i = 0; i < engine.Length; i++)
        {
            engine[i].volume = 0;
        }

        nos.volume = 0;

        for (int i = 0; i < crash.Length; i++)
            crash[i].volume = 0;//звуки столкновений выключить
    }

    //если врезался в что то
    public void CrashPLay()
    {
        if (soundOnPlay)
        {
            // All crash sources are set to full volume before one of them is played.
            for (int i = 0; i < crash.Length; i++)
                crash[i].volume = 1;//все звуки включить
            // Random.Range with int bounds excludes the upper bound, so rand is 0, 1 or 2 whatever
            // crash.Length is.
            int rand = Random.Range(0, 3);//рандом то, какой из звуков воспроизвести
            crash[rand].Play(); //играет звук треска
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The exhaust effect, engine mute and explosion apply only to the player's car, not to AI
        // cars.
        if (!controlCar.ai)
        {
            // The exhaust effect plays through when rpm is at least 600 above powerRpm while gearUp2 is 1.
            if (carController.rpm >= carController.powerRpm + 600 && controlCar.gearUp2 == 1 && !excEffect.isPlaying)
                excEffect.Play();

            // While redZ is 1, every engine layer is muted each frame, even when soundOnPlay is
            // false.
            if (carController.redZ == 1)
                for (i = 0; i < engine.Length; i++)
                    engine[i].volume = 0;

            // expl starts true and nothing in this class sets it false, so the explosion plays
            // only after it has been cleared elsewhere, and then only once.
            if (carController.redZ == 1 && !expl)//если включается взрыв
            {
                engineExplosion.Play();//взрыв
                expl = true;//чтобы взрыв был один раз
            }

        }

        if (soundOnPlay)
        {
            //для управляемго и для управляющегося
            //нитро
            if (!controlCar.n2o_2 && noss)
            {
                // Nitro starts when controlCar.n2o_2 turns false; noss then blocks a restart every
                // frame until nosSound is cleared.
                nos.Play();
                nos.volume = 1;
                noss = false;
            }
            
            //если нитро выключен, без этого бесконечный врубается
            if (!nosSound)
            {
                nos.Stop();
                noss = true;
            }

            //нитро буст
            if (!controlCar.n2o_2Buster && nossBuster)
            {
                // The boost uses the same nos source with its own latch, so either trigger can
                // start it.
                nos.Play();
                nos.volume = 1;
                nossBuster = false;
            }
            //если нитро выключен, без этого бесконечный врубается
            if (!nosSound)
            {
                // This second check also resets nosSound, so a single clear stops nitro and
                // re-arms both latches in one frame.
                nos.Stop();
                nossBuster = true;
                nosSound = true;
            }

            //управление оборотами
            // A blown engine (the player's red zone, muted above) stays silent.
            if (controlCar.ai || carController.redZ != 1)
                EngineSoundPlay();
        }
    }

    void EngineSoundPlay()
    {
        // Layer 0 has no rpmMin: it sounds from just above 700 rpm up to rpmMax[0] and fades only
        // at its top end, once rpm passes average[0].
        if (carController.rpm > 700 && carController.rpm < rpmMax[0])
        {
            //играем звук с определенной высотой, с помощью делениния текущих оборот на заданные
            engine[0].pitch = carController.rpm / rpmSimple[0];
            //если текущие обороты между пиком, и максимальными оборотами
            if (carController.rpm > average[0] && carController.rpm < rpmMax[0])
                engine[0].volume = Mathf.Clamp((rpmMax[0] - carController.rpm) / 100 * volumes[0], 0, volumes[0]);
            else
                engine[0].volume = volumes[0];
        }
        else
            engine[0].volume = 0; // в противном случае громкость равно 0

        // Layers 1 to 13 share one pattern. Outside the band from rpmMin[k] to rpmMax[k] the layer
        // is silent. Below average[k-1] its volume rises by volumes[k] per 100 rpm above
        // rpmMin[k]; above it, the volume falls at the same rate toward rpmMax[k]. Both are
        // clamped to 0 to volumes[k].
        if (carController.rpm > rpmMin[1] && carController.rpm < rpmMax[1])
        {
            // Example: rpmMin[1] = 1500, volumes[1] = 0.8 and average[0] = 1750 give, at 1550 rpm,
            // 50 / 100 * 0.8 = 0.4; from 1600 rpm the clamp holds it at 0.8. An rpm exactly equal
            // to average[0] takes the last branch at full volume.
            if (carController.rpm > rpmMin[1] && carController.rpm < average[0])
                engine[1].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[1]) / 100 * volumes[1], 0, volumes[1]);
            else if (carController.rpm > average[0] && carController.rpm < rpmMax[1])
                engine[1].volume = Mathf.Clamp(((float)rpmMax[1] - (float)carController.rpm) / 100 * volumes[1], 0, volumes[1]);
            else
                engine[1].volume = volumes[1];

            // Pitch is set only inside the band, so a silent layer keeps its last pitch.
            engine[1].pitch = carController.rpm / rpmSimple[1];
        }
        else
            engine[1].volume = 0;

        // Same pattern as layer 1, with average[1] splitting the rise from the fall.
        if (carController.rpm > rpmMin[2] && carController.rpm < rpmMax[2])
        {
            if (carController.rpm > rpmMin[2] && carController.rpm < average[1])
                engine[2].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[2]) / 100 * volumes[2], 0, volumes[2]);
            else if (carController.rpm > average[1] && carController.rpm < rpmMax[2])
                engine[2].volume = Mathf.Clamp(((float)rpmMax[2] - (float)carController.rpm) / 100 * volumes[2], 0, volumes[2]);
            else
                engine[2].volume = volumes[2];
            engine[2].pitch = carController.rpm / rpmSimple[2];
        }
        else
            engine[2].volume = 0;

        if (carController.rpm > rpmMin[3] && carController.rpm < rpmMax[3])
        {
            if (carController.rpm > rpmMin[3] && carController.rpm < average[2])
                engine[3].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[3]) / 100 * volumes[3], 0, volumes[3]);
            else if (carController.rpm > average[2] && carController.rpm < rpmMax[3])
                engine[3].volume = Mathf.Clamp(((float)rpmMax[3] - (float)carController.rpm) / 100 * volumes[3], 0, volumes[3]);
            else
                engine[3].volume = volumes[3];
            engine[3].pitch = carController.rpm / rpmSimple[3];
        }
        else
            engine[3].volume = 0;

        if (carController.rpm > rpmMin[4] && carController.rpm < rpmMax[4])
        {
            if (carController.rpm > rpmMin[4] && carController.rpm < average[3])
                engine[4].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[4]) / 100 * volumes[4], 0, volumes[4]);
            else if (carController.rpm > average[3] && carController.rpm < rpmMax[4])
                engine[4].volume = Mathf.Clamp(((float)rpmMax[4] - (float)carController.rpm) / 100 * volumes[4], 0, volumes[4]);
            else
                engine[4].volume = volumes[4];
            engine[4].pitch = carController.rpm / rpmSimple[4];
        }
        else
            engine[4].volume = 0;

        if (carController.rpm > rpmMin[5] && carController.rpm < rpmMax[5])
        {
            if (carController.rpm > rpmMin[5] && carController.rpm < average[4])
                engine[5].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[5]) / 100 * volumes[5], 0, volumes[5]);
            else if (carController.rpm > average[4] && carController.rpm < rpmMax[5])
                engine[5].volume = Mathf.Clamp(((float)rpmMax[5] - (float)carController.rpm) / 100 * volumes[5], 0, volumes[5]);
            else
                engine[5].volume = volumes[5];
            engine[5].pitch = carController.rpm / rpmSimple[5];
        }
        else
            engine[5].volume = 0;

        // Layer 6 switches from rising to falling at average[5].
        if (carController.rpm > rpmMin[6] && carController.rpm < rpmMax[6])
        {
            if (carController.rpm > rpmMin[6] && carController.rpm < average[5])
                engine[6].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[6]) / 100 * volumes[6], 0, volumes[6]);
            else if (carController.rpm > average[5] && carController.rpm < rpmMax[6])
                engine[6].volume = Mathf.Clamp(((float)rpmMax[6] - (float)carController.rpm) / 100 * volumes[6], 0, volumes[6]);
            else
                engine[6].volume = volumes[6];
            engine[6].pitch = carController.rpm / rpmSimple[6];
        }
        else
            engine[6].volume = 0;

        if (carController.rpm > rpmMin[7] && carController.rpm < rpmMax[7])
        {
            if (carController.rpm > rpmMin[7] && carController.rpm < average[6])
                engine[7].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[7]) / 100 * volumes[7], 0, volumes[7]);
            else if (carController.rpm > average[6] && carController.rpm < rpmMax[7])
                engine[7].volume = Mathf.Clamp(((float)rpmMax[7] - (float)carController.rpm) / 100 * volumes[7], 0, volumes[7]);
            else
                engine[7].volume = volumes[7];
            engine[7].pitch = carController.rpm / rpmSimple[7];
        }
        else
            engine[7].volume = 0;

        if (carController.rpm > rpmMin[8] && carController.rpm < rpmMax[8])
        {
            if (carController.rpm > rpmMin[8] && carController.rpm < average[7])
                engine[8].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[8]) / 100 * volumes[8], 0, volumes[8]);
            else if (carController.rpm > average[7] && carController.rpm < rpmMax[8])
                engine[8].volume = Mathf.Clamp(((float)rpmMax[8] - (float)carController.rpm) / 100 * volumes[8], 0, volumes[8]);
            else
                engine[8].volume = volumes[8];
            engine[8].pitch = carController.rpm / rpmSimple[8];
        }
        else
            engine[8].volume = 0;

        if (carController.rpm > rpmMin[9] && carController.rpm < rpmMax[9])
        {
            if (carController.rpm > rpmMin[9] && carController.rpm < average[8])
                engine[9].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[9]) / 100 * volumes[9], 0, volumes[9]);
            else if (carController.rpm > average[8] && carController.rpm < rpmMax[9])
                engine[9].volume = Mathf.Clamp(((float)rpmMax[9] - (float)carController.rpm) / 100 * volumes[9], 0, volumes[9]);
            else
                engine[9].volume = volumes[9];
            engine[9].pitch = carController.rpm / rpmSimple[9];
        }
        else
            engine[9].volume = 0;

        if (carController.rpm > rpmMin[10] && carController.rpm < rpmMax[10])
        {
            if (carController.rpm > rpmMin[10] && carController.rpm < average[9])
                engine[10].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[10]) / 100 * volumes[10], 0, volumes[10]);
            else if (carController.rpm > average[9] && carController.rpm < rpmMax[10])
                engine[10].volume = Mathf.Clamp(((float)rpmMax[10] - (float)carController.rpm) / 100 * volumes[10], 0, volumes[10]);
            else
                engine[10].volume = volumes[10];
            engine[10].pitch = carController.rpm / rpmSimple[10];
        }
        else
            engine[10].volume = 0;

        if (carController.rpm > rpmMin[11] && carController.rpm < rpmMax[11])
        {
            if (carController.rpm > rpmMin[11] && carController.rpm < average[10])
                engine[11].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[11]) / 100 * volumes[11], 0, volumes[11]);
            else if (carController.rpm > average[10] && carController.rpm < rpmMax[11])
                engine[11].volume = Mathf.Clamp(((float)rpmMax[11] - (float)carController.rpm) / 100 * volumes[11], 0, volumes[11]);
            else
                engine[11].volume = volumes[11];
            engine[11].pitch = carController.rpm / rpmSimple[11];
        }
        else
            engine[11].volume = 0;

        if (carController.rpm > rpmMin[12] && carController.rpm < rpmMax[12])
        {
            if (carController.rpm > rpmMin[12] && carController.rpm < average[11])
                engine[12].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[12]) / 100 * volumes[12], 0, volumes[12]);
            else if (carController.rpm > average[11] && carController.rpm < rpmMax[12])
                engine[12].volume = Mathf.Clamp(((float)rpmMax[12] - (float)carController.rpm) / 100 * volumes[12], 0, volumes[12]);
            else
                engine[12].volume = volumes[12];
            engine[12].pitch = carController.rpm / rpmSimple[12];
        }
        else
            engine[12].volume = 0;

        // The last layer fades out within 100 rpm of rpmMax[13] and is silent above it.
        if (carController.rpm > rpmMin[13] && carController.rpm < rpmMax[13])
        {
            if (carController.rpm > rpmMin[13] && carController.rpm < average[12])
                engine[13].volume = Mathf.Clamp(((float)carController.rpm - (float)rpmMin[13]) / 100 * volumes[13], 0, volumes[13]);
            else if (carController.rpm > average[12] && carController.rpm < rpmMax[13])
                engine[13].volume = Mathf.Clamp(((float)rpmMax[13] - (float)carController.rpm) / 100 * volumes[13], 0, volumes[13]);
            else
                engine[13].volume = volumes[13];
            engine[13].pitch = carController.rpm / rpmSimple[13];
        }
        else
            engine[13].volume = 0;
    }

}
