/*
 * Stores a player's car choice, body-kit parts, colours and tuning levels as public fields, then
 * applies them to a spawned car. On Start, unless firstRace is set, it loads and instantiates the
 * car prefab and becomes its child; in a race it also moves the car to the SaveMenuLoad spot. With
 * firstRace set, it uses the object tagged Player instead. The tuning fields are copied straight
 * into the car's CarLvl component. The visual parts are applied by the ComponentsCar coroutine one
 * at a time: wait, fetch that part's manager from the car, copy the stored values in, then call
 * its start or update method. Each part's apply method dereferences its manager field, so it needs
 * ComponentsCar to have filled that field first.
 */
using UnityEngine;
using System.Collections;

public class SaveParametrs : MonoBehaviour
{
    /// <summary>
    /// Suffix of the prefab name loaded in Start: a value of 3 loads the Resources path
    /// Vehical/Prefabs/Vehicle_3.
    /// </summary>
    public int currentCar;
    /// <summary>
    /// Passed to WheelManager.instalDisk as the disc type; it starts at -1 where the other part
    /// indices start at 0.
    /// </summary>
    public int wheel = -1;
    public int hood;
    public int frontBumper;
    public int rearBumper;
    public int skirt;
    public int exhaus;
    public int wing;
    public int wingMaterial;
    /// <summary>
    /// Spoiler colour channels, passed unchanged to WingsManager.red, green and blue by Wing().
    /// </summary>
    public float wingRed;
    public float wingGreen;
    public float wingBlue;
    public int wheelMaterial;
    /// <summary>
    /// All three wheel channels start at the same 0.596, so an unsaved wheel colour has equal red,
    /// green and blue.
    /// </summary>
    public float wheelRed = 0.596f;
    public float wheelGreen = 0.596f;
    public float wheelBlue = 0.596f;
    public bool backlight;
    public bool window;
    public float windowRed;
    public float windowGreen;
    public float windowBlue;
    public float backlightRed = 0.925f;
    public float backlightGreen = 0.902f;
    public float backlightBlue = 0.902f;
    public string number = "two beards";
    /// <summary>
    /// Body colour channels sent to BodyManager; the first Body() call overwrites them from
    /// bodyColor while body is still true.
    /// </summary>
    public float bodyRed;
    public float bodyGreen;
    public float bodyBlue;
    public int bodyMaterial;
    /// <summary>
    /// One-shot flag: while true, Body() copies bodyColor into bodyRed, bodyGreen and bodyBlue and
    /// then clears it, so later calls keep the stored channels.
    /// </summary>
    public bool body = true;
    public Color bodyColor;
    public int engine;
    /// <summary>
    /// Engine tuning levels, copied index for index into CarLvl.tunEngine_1 to tunEngine_10 by
    /// EngineTuning().
    /// </summary>
    public int engineTun_1;//Griping
    public int engineTun_2;//Ignition
    public int engineTun_3;//Regulator
    public int engineTun_4;//Camshaft
    public int engineTun_5;//Pistons
    public int engineTun_6;//Reworked labels
    public int engineTun_7;//Stroke
    public int engineTun_8;//rocker arm
    public int engineTun_9;//valve timing
    public int engineTun_10;//head
    public int turbo_1;//compression
    public int turbo_2;//air pressure
    public int turbo_3;//rotor speed
    public int turbo_4;//limit
    public int turbo_5;//ignition timing
    public int turbo_6;//heat
    public int turbo_7;//boost pressure
    public int n2o_1;//greasing
    public int n2o_2;//Standard nitrous oxide
    public int n2o_3;//Adjustable pressure regulator
    public int n2o_4;//Charge cooling
    public int n2o_5;//Cylinder volume
    public int n2o_6;//Timing Injection
    public int n2o_7;//Pressure
    /// <summary>
    /// Damping and spring-rate levels default to 5; Suspension() treats suspension_2 == 1 as the
    /// case that pulls damping and spring from CarLvl.
    /// </summary>
    public int suspension_1 = 5;//Damping
    public int suspension_2 = 5;//Spring rate
    public int suspension_3;//Height
    public int suspension_4;//Correction control
    //Exclusive
    public bool exclusive;
    /// <summary>
    /// These replace damping and spring when exclusive is set; they default to 5 each, against the
    /// plain default of 1.
    /// </summary>
    public float exDamping = 5f;
    public float exSpring = 5f;
    public float damping = 1f;
    public float spring = 1f;
    /// <summary>
    /// One-shot latch that lets Suspension() read CarLvl's damping and spring only on its first
    /// call with suspension_2 == 1.
    /// </summary>
    public bool susp = true;

    public int tires; // Tires
    public int mass_1;//Weight
    public int mass_2;//Tanks
    public int mass_3;//Backfill
    public int mass_4;//Angle of inclination
    public int mass_5;//Weights
    public int mass_6;//Strengthening the body


    //Gears
    public int gear_1;
    public int gear_2;
    public int gear_3;
    public int gear_4;
    public int gear_5;
    public int gear_6;
    public bool defaultGear;
    public float topGear;
    public float topGear2;

    public float one;
    public float two;
    public float three;
    public float fourt;
    public float five;
    public float six;
    public float seven;

    public float one2;
    public float two2;
    public float three2;
    public float fourt2;
    public float five2;
    public float six2;
    public float seven2;

    public int cooling_1;
    public int cooling_2;
    public int cooling_3;
    public int cooling_4;
    public int cooling_5;
    public int cooling_6;
    public int cooling_7;

    public int moneyCar;

    //Sponsors
    public int sponsorEngine_1;//griping
    public int sponsorEngine_2;//Ignition
    public int sponsorEngine_3;//Regulator
    public int sponsorEngine_4;//Reworked labels
    public int sponsorEngine_5;//Stroke

    public int sponsorTurbo_1;//Greasing
    public int sponsorTurbo_2;//Air pressure
    public int sponsorTurbo_3;//Rotor speed
    public int sponsorTurbo_4;//Heat
    public int sponsorTurbo_5;//Boost pressure
    public int sponsorTurbo_6;//Limit

    public int sponsorTires_1;
    public int sponsorTires_2;
    public int sponsorTires_3;
    public int sponsorTires_4;
    public int sponsorTires_5;
    public int sponsorTires_6;

    public int sponsorNitro_1;
    public int sponsorNitro_2;
    public int sponsorNitro_3;
    public int sponsorNitro_4;
    public int sponsorNitro_5;
    public int sponsorNitro_6;

    public int sponsorCooling_1;
    public int sponsorCooling_2;
    public int sponsorCooling_3;
    public int sponsorCooling_4;
    public int sponsorCooling_5;
    public int sponsorCooling_6;

    public int enginePrototype;
    public int turboPrototype;
    public int tiresPrototype;
    public int nitroPrototype;
    public int coolingPrototype;


    //script
    HoodManager hoodManager = null;
    FrontBumperManager frontBumperMan = null;
    RearBumperManager rearBumperMan = null;
    SkirtManager skirtManager = null;
    ExchausManager exhausManager = null;
    WingsManager wingManager = null;
    WheelManager wheelManager = null;
    BacklightManager backlightManager = null;
    ManagerWindow windowManager = null;
    NumberManager numberManager = null;
    BodyManager bodyManager = null;
    CarLvl carLvl;

    public GameObject car;
    public float steerWheel = 20;
    public float nosTime = 5.6f;
    //чтобы при покупке запускался, а при выборе не запускался
    public bool firstRace;
    /// <summary>
    /// Pause before each of the eleven part steps, so all visual parts are in place after about
    /// 0.88 seconds.
    /// </summary>
    private float times = 0.08f;
    // Use this for initialization
    void Start()
    {
        // A new car is spawned from the prefab only when firstRace is false; otherwise the
        // existing Player-tagged object is used, and no part or tuning values are applied.
        if (!firstRace)
        {
            //Создаем машину игрока
            car = Instantiate(Resources.Load("Vehical/Prefabs/Vehicle_" + currentCar, typeof(GameObject)), gameObject.transform.position, gameObject.transform.rotation) as GameObject;
            // Parenting this object under the car makes it move with the car and be destroyed
            // along with it.
            gameObject.transform.parent = car.transform; //Делаем это родительским объектом
            //если не в гараже и тест драйв
            if (!ManagerGarage.garage && !TestDrive.testDrive)
            {
            	// Outside the garage and test drive, the car is moved to the SaveMenuLoad object's
            	// position and rotation. The spawn transform is kept only in those two modes.
            	GameObject enemy = GameObject.Find ("SaveMenuLoad");
				car.transform.position = enemy.GetComponent<Transform>().position;
				car.transform.rotation = enemy.GetComponent<Transform>().rotation;
            }
            
           // The coroutine's first statement yields, so the tuning calls below finish before any
           // visual part is applied.
           StartCoroutine(ComponentsCar());
        }
        else
        {
            car = GameObject.FindGameObjectWithTag("Player");
        }

        // CarLvl must exist on the car in both branches, because the tuning calls below write
        // straight into it.
        carLvl = car.GetComponent<CarLvl>();
        if (!firstRace)
        {
            Engine();
            EngineTuning();
            Turbine();
            Nitrous();
            Suspension();
            Tires();
            MassCar();
            Gears();
            Cooling();
        }

        if (car == null)
        {
            print("null car");
        }
        
    }

    /// <summary>
    /// Applies the visual parts in a fixed order. Each step waits, fetches the manager, copies the
    /// stored values in, and only then calls the manager's start or update method, so that call
    /// sees the new values.
    /// </summary>
    IEnumerator ComponentsCar()
    {
        if (!firstRace)
        {
            // Yielding a nested coroutine suspends this one until that wait has finished.
            yield return StartCoroutine(_Hood());
            //управление капотом
            hoodManager = car.GetComponent<HoodManager>();
            Hood();
            hoodManager._start();

            yield return StartCoroutine(_Front());
            //управление переднего бампера
            frontBumperMan = car.GetComponent<FrontBumperManager>();
            FrontBumper();
            frontBumperMan._start();

            yield return StartCoroutine(_Rear());
            //УПРАВЛЕНИЕ ЗАДНИМ БАМПЕРОМ
            rearBumperMan = car.GetComponent<RearBumperManager>();
            RearBumper();
            rearBumperMan._start();

            yield return StartCoroutine(_Skirt());
            //control skirts
            skirtManager = car.GetComponent<SkirtManager>();
            Skirt();
            skirtManager._start();

            yield return StartCoroutine(_Body());
            //Управление кузовом
            bodyManager = car.GetComponent<BodyManager>();
            Body();
            // BodyManager is refreshed through BodyUpdate rather than a _start call; the window
            // step below uses WindowUpdate the same way.
            bodyManager.BodyUpdate();

            yield return StartCoroutine(_Exhaus());
            //управление выхлопом
            exhausManager = car.GetComponent<ExchausManager>();
            Exhaus();
            exhausManager._start();

            yield return StartCoroutine(_Wing());
            //Управление задним спойлером
            wingManager = car.GetComponent<WingsManager>();
            Wing();
            wingManager._start();

            yield return StartCoroutine(_Wheel());
            //Управление дисками
            wheelManager = car.GetComponent<WheelManager>();
            Wheel();
            wheelManager._start();

            yield return StartCoroutine(_Backlight());
            //Управление задней оптикой
            backlightManager = car.GetComponent<BacklightManager>();
            Backlight();
            backlightManager._start();

            yield return StartCoroutine(_Window());
            //управление окнами
            windowManager = car.GetComponent<ManagerWindow>();
            Window();
            windowManager.WindowUpdate();

            yield return StartCoroutine(_Number());
            //Управление номерами
            numberManager = car.GetComponent<NumberManager>();
            NumberCar();
            numberManager._start();
        }
    }

    /// <summary>
    /// Each of these helpers only waits the shared times delay; all eleven are identical.
    /// </summary>
    IEnumerator _Wheel()
    {
        yield return new WaitForSeconds(times);
    }

    IEnumerator _Hood()
    {
        yield return new WaitForSeconds(times);
    }

    IEnumerator _Front()
    {
        yield return new WaitForSeconds(times);
    }

    IEnumerator _Rear()
    {
        yield return new WaitForSeconds(times);
    }

    IEnumerator _Skirt()
    {
        yield return new WaitForSeconds(times);
    }

    IEnumerator _Exhaus()
    {
        yield return new WaitForSeconds(times);
    }

    IEnumerator _Wing()
    {
        yield return new WaitForSeconds(times);
    }

    IEnumerator _Number()
    {
        yield return new WaitForSeconds(times);
    }

    IEnumerator _Backlight()
    {
        yield return new WaitForSeconds(times);
    }

    IEnumerator _Window()
    {
        yield return new WaitForSeconds(times);
    }

    IEnumerator _Body()
    {
        yield return new WaitForSeconds(times);
    }

    //Есть ли капот
    public void Hood()
    {
        // Fails if hoodManager has not yet been fetched by ComponentsCar.
        hoodManager.instalHood = hood; //Установить типа капота
    }
    //Есть ли передний бампер
    public void FrontBumper()
    {
        frontBumperMan.instalFrontBumper = frontBumper;//Устанавливаем тип переднего бампера
    }
    //Есть ли задний бампер
    public void RearBumper()
    {
        rearBumperMan.instalRearBumper = rearBumper; //Устанавливаем тип заднего бампера
    }
    //Есть ли юбка
    public void Skirt()
    {
        skirtManager.instalSkirt = skirt; //Устанавливаем тип юбки
    }
    //Есть ли выхлоп
    public void Exhaus()
    {
        exhausManager.instalExhaus = exhaus; //Устанавливаем тип выхлопа
    }
    //Есть ли задний спойлер
    public void Wing()
    {
        wingManager.instalWing = wing; //Устанавливаем тип задний спойлера
        wingManager.material = wingMaterial; // Материал 
        wingManager.red = wingRed; // Цвет заднего спойлера
        wingManager.green = wingGreen;
        wingManager.blue = wingBlue;
    }
    //Есть ли диски
    public void Wheel()
    {
        wheelManager.instalDisk = wheel; // Устанавливаем тип дисков
        wheelManager.material = wheelMaterial; // Материал
        wheelManager.red = wheelRed; // Цвет дисков
        wheelManager.green = wheelGreen;
        wheelManager.blue = wheelBlue;

    }
    //Наличие фар
    public void Backlight()
    {
        backlightManager.backLight = backlight; // Задняя оптика горит или нет
        backlightManager.red = backlightRed; // и ее цвет
        backlightManager.green = backlightGreen;
        backlightManager.blue = backlightBlue;
    }
    //Управление окнами
    public void Window()
    {
        windowManager.windowColor = window; // Тонированы стекла или нет
        windowManager.red = windowRed; // Цвет тонированных стекол
        windowManager.green = windowGreen;
        windowManager.blue = windowBlue;
    }
    //Управление номером
    public void NumberCar()
    {
        numberManager.numberName = number; // Установить номер машины

    }
    //Кузов машины
    public void Body()
    {
        // Example: with body true and bodyColor (1, 0, 0), the channels become 1, 0 and 0 and body
        // turns false; a later change to bodyColor is then ignored here.
        if (body)
        {
            bodyRed = bodyColor.r;
            bodyGreen = bodyColor.g;
            bodyBlue = bodyColor.b;
            body = false;
        }
        bodyManager.red = bodyRed;
        bodyManager.green = bodyGreen;
        bodyManager.blue = bodyBlue;
        bodyManager.material = bodyMaterial;

    }
    //----TUNING--------
    public void Engine()
    {
        carLvl.engine = engine; // Устанавливаем конкретный движок
    }

    public void EngineTuning()
    {
        carLvl.tunEngine_1 = engineTun_1;
        carLvl.tunEngine_2 = engineTun_2;
        carLvl.tunEngine_3 = engineTun_3;
        carLvl.tunEngine_4 = engineTun_4;
        carLvl.tunEngine_5 = engineTun_5;
        carLvl.tunEngine_6 = engineTun_6;
        carLvl.tunEngine_7 = engineTun_7;
        carLvl.tunEngine_8 = engineTun_8;
        carLvl.tunEngine_9 = engineTun_9;
        carLvl.tunEngine_10 = engineTun_10;
    }

    public void Turbine()
    {
        carLvl.turbo_1 = turbo_1;
        carLvl.turbo_2 = turbo_2;
        carLvl.turbo_3 = turbo_3;
        carLvl.turbo_4 = turbo_4;
        carLvl.turbo_5 = turbo_5;
        carLvl.turbo_6 = turbo_6;
        carLvl.turbo_7 = turbo_7;
    }

    public void Nitrous()
    {
        carLvl.n2o_1 = n2o_1;
        carLvl.n2o_2 = n2o_2;
        carLvl.n2o_3 = n2o_3;
        carLvl.n2o_4 = n2o_4;
        carLvl.n2o_5 = n2o_5;
        carLvl.n2o_6 = n2o_6;
        carLvl.n2o_7 = n2o_7;
    }

    public void Suspension()
    {
        // With suspension_2 == 1 and susp still true, damping and spring take CarLvl's current
        // values once, and susp then blocks repeats.
        if (suspension_2 == 1 && susp)//если обычная настройка
        {
            damping = carLvl.damping;
            spring = carLvl.spring;
            susp = false;
        }

        // Runs after the step above, so exclusive values win over CarLvl's. The flag clears
        // itself, so each time it is set the values apply once.
        if (exclusive)
        {
            damping = exDamping;
            spring = exSpring;
            exclusive = false;
        }

        // Only the four suspension levels reach CarLvl here; damping and spring stay in this
        // object's fields.
        carLvl.suspension_1 = suspension_1;
        carLvl.suspension_2 = suspension_2;
        carLvl.suspension_3 = suspension_3;
        carLvl.suspension_4 = suspension_4;
    }

    public void Tires()
    {
        carLvl.tires = tires;
    }
    public void MassCar()
    {
        carLvl.mass_1 = mass_1;
        carLvl.mass_2 = mass_2;
        carLvl.mass_3 = mass_3;
        carLvl.mass_4 = mass_4;
        carLvl.mass_5 = mass_5;
        carLvl.mass_6 = mass_6;
    }
    public void Gears ()
    {
        carLvl.gear_1 = gear_1;
        carLvl.gear_2 = gear_2;
        carLvl.gear_3 = gear_3;
        carLvl.gear_4 = gear_4;
        carLvl.gear_5 = gear_5;
        carLvl.gear_6 = gear_6;
    }

    public void Cooling()
    {
        carLvl.cooling_1 = cooling_1;
        carLvl.cooling_2 = cooling_2;
        carLvl.cooling_3 = cooling_3;
        carLvl.cooling_4 = cooling_4;
        carLvl.cooling_5 = cooling_5;
        carLvl.cooling_6 = cooling_6;
        carLvl.cooling_7 = cooling_7;
    }

    public void Setting()
    {
    }
}
