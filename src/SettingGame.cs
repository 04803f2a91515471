/*
 * Binds the settings screen's dropdowns, toggles, sliders and name field to PlayerPrefs keys.
 * Start looks up the Player car and the ManagerScene object, restores the controls from their
 * stored keys, and schedules LangUpdate to relabel the screen. Each UI callback then writes its
 * key and, for some settings, asks CarOptimized, the transmission settings, the main camera or the
 * garage building to reapply. The setLang flag stays true until the first LangUpdate, so language
 * choices are saved only after startup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Audio;

//GameSettings
public class SettingGame : MonoBehaviour {

	//Units
	public Dropdown unit;

	//Quality
	public Dropdown qualityGraphics;

	//Language
	public Dropdown dropLang;
	/// <summary>
	/// True from Start until LangUpdate finishes; while true, SetLang writes nothing and schedules
	/// nothing.
	/// </summary>
	bool setLang = true;

	//Features
	CarFeatures features;

	//Transmision
	SettingCarTransmision settingTranssmision;

	//Developers
	public GameObject panelDeveloper;

	public GameObject canvas;

	//graphic quality
	public Toggle effectCar;
	public Toggle headligts;
	public Toggle blur;
	public Toggle shadow;
	public Toggle effectCity;
	public Toggle anisotropic;
	public Toggle smoke;
	public Toggle tires;
	public GameObject panelQualitys;

	//PlayerName
	public InputField namePlayer;
	/// <summary>
	/// Holds the name typed so far; it only reaches PlayerPrefs when OkName runs.
	/// </summary>
	string namePlay;
	public Slider cameraFar;
	CarOptimized carOptimized;

	//Sound
	public Toggle sound;
	public Slider musicVolume;
	public AudioMixer mixerMusic;
	public AudioMixer mixerEffectCars;
	public Slider effectVolume;
	public Toggle record;
	public Toggle fps;

	/// <summary>
	/// Only one of chek_1 and chek_2 is active at a time: chek_1 when ControlCarPlayer is 0, chek_2
	/// for any other value.
	/// </summary>
	public GameObject chek_1;
	public GameObject chek_2;

	//controlPlayer
	public GameObject panelControl;

	/// <summary>
	/// LangUpdate writes indices 0 through 35, so this array needs at least 36 entries or it throws
	/// IndexOutOfRangeException.
	/// </summary>
	public Text[] textSetting;

	void Awake()
	{

	}
	// Use this for initialization
	void Start () 
	{
		//player
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		// FindGameObjectWithTag returns null when no object is tagged Player, and the GetComponent
		// call on it then throws.
		carOptimized = player.GetComponent<CarOptimized> (); 

		setLang = true;
		// Only stored values 0 and 1 select a language; any other value leaves LocalizationManager
		// unchanged. A missing key reads as 0, so a first launch selects ENG.
		if(PlayerPrefs.GetInt("Localization") == 0)
		{
			LocalizationManager.instance.SetLang("ENG");
		}
		if(PlayerPrefs.GetInt("Localization") == 1)
		{
			LocalizationManager.instance.SetLang("RUS");
		}

		// The same ManagerScene object must carry both CarFeatures and SettingCarTransmision,
		// since both lookups use it.
		GameObject obj = GameObject.Find ("ManagerScene");
		features = obj.GetComponent<CarFeatures>();

		settingTranssmision = obj.GetComponent<SettingCarTransmision> ();

		//Units
		unit.value = PlayerPrefs.GetInt ("UnitSystemValue");

		//Graphics
		qualityGraphics.value = PlayerPrefs.GetInt ("GraphicsSetting");

		//Language
		dropLang.value = PlayerPrefs.GetInt ("Localization");

		// GetFloat returns 0 when CameraFar was never saved, so the slider starts at 0 or at its
		// minimum until CameraRangeView stores a value.
		cameraFar.value = PlayerPrefs.GetFloat ("CameraFar");

		// Mirrors ControlCarButton and ControlCarAccelerometr, so the marker shown at startup
		// matches the last stored choice.
		if(PlayerPrefs.GetInt("ControlCarPlayer") == 0)
		{
			chek_1.SetActive (true);
			chek_2.SetActive (false);

			print ("bur ok");
		}
		else
		{
			chek_1.SetActive (false);
			chek_2.SetActive (true);

			print ("accel ok");
		}

		// For these graphics toggles, 1 means on and any other value, including a missing key,
		// means off.
		if(PlayerPrefs.GetInt("EffectAuto") == 1)
		{
			effectCar.isOn = true;
		}
		else
		{
			effectCar.isOn = false;
		}

		if(PlayerPrefs.GetInt("Headlights") == 1)
		{
			headligts.isOn = true;
		}
		else
		{
			headligts.isOn = false;
		}

		if(PlayerPrefs.GetInt("BlurCamera") == 1)
		{
			blur.isOn = true;
		}
		else
		{
			blur.isOn = false;
		}

		if(PlayerPrefs.GetInt("Shadows") == 1)
		{
			shadow.isOn = true;
		}
		else
		{
			shadow.isOn = false;
		}

		if(PlayerPrefs.GetInt("EffectCity") == 1)
		{
			effectCity.isOn = true;
		}
		else
		{
			effectCity.isOn = false;
		}

		if(PlayerPrefs.GetInt("Anisotropic") == 1)
		{
			anisotropic.isOn = true;
		}
		else
		{
			anisotropic.isOn = false;
		}

		if(PlayerPrefs.GetInt("SmokeSetting") == 1)
		{
			smoke.isOn = true;
		}
		else
		{
			smoke.isOn = false;
		}

		if(PlayerPrefs.GetInt("TireSetting") == 1)
		{
			tires.isOn = true;
		}
		else
		{
			tires.isOn = false;
		}

		// Relabels the text 0.1 s after Start rather than immediately; setLang stays true until
		// then.
		Invoke ("LangUpdate",0.1f);

		// This key is inverted: 0 turns the toggle on. A missing key therefore starts with sound
		// on.
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			sound.isOn = true;
		}
		else
		{
			sound.isOn = false;
		}

		if(PlayerPrefs.GetInt("VideoRecord") == 1)
		{
			record.isOn = true;
		}
		else
		{
			record.isOn = false;
		}

		// Also inverted: Fps30 equal to 1 leaves the toggle off, and any other value turns it on.
		if(PlayerPrefs.GetInt("Fps30") == 1)
		{
			fps.isOn = false;
		}
		else
		{
			fps.isOn = true;
		}

		// Only the sliders are restored here; the mixers receive these values when Music or
		// EffctCars runs.
		musicVolume.value = PlayerPrefs.GetFloat ("MusicSound");

		effectVolume.value = PlayerPrefs.GetFloat ("EffectCarSound");

		namePlayer.text = PlayerPrefs.GetString ("NamePlayer");

	}
	void LangStart()
	{
		
	}

	public void ControlCarButton()
	{

		// The value is written and then read straight back, so the check below always takes the
		// first branch and shows chek_1.
		PlayerPrefs.SetInt ("ControlCarPlayer", 0);

		if(PlayerPrefs.GetInt("ControlCarPlayer") == 0)
		{
			chek_1.SetActive (true);
			chek_2.SetActive (false);

			print ("bur ok");
		}
		else
		{
			chek_1.SetActive (false);
			chek_2.SetActive (true);

			print ("accel ok");
		}

		SoundGarage.PlayButtonClick();
	}
	public void ControlCarAccelerometr()
	{

		// Stores 1, so the read-back below always reaches the else branch and shows chek_2.
		PlayerPrefs.SetInt ("ControlCarPlayer", 1);

		if(PlayerPrefs.GetInt("ControlCarPlayer") == 0)
		{
			chek_1.SetActive (true);
			chek_2.SetActive (false);

			print ("bur ok");
		}
		else
		{
			chek_1.SetActive (false);
			chek_2.SetActive (true);

			print ("accel ok");
		}

		SoundGarage.PlayButtonClick();
	}

	public void FrameRate()
	{
		if(fps.isOn)
		{
			// A toggle that is on stores 0, matching the inverted reading in Start.
			PlayerPrefs.SetInt ("Fps30", 0);

			print ("record");
		}
		else
		{
			PlayerPrefs.SetInt ("Fps30", 1);

			print ("off");
		}
		// The key is written before _start is called on the main camera's FrameRate component. The
		// call throws if no object is tagged MainCamera.
		GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera"); 
		mainCamera.GetComponent <FrameRate > ()._start ();

		SoundGarage.PlayButtonClick();
	}

	public void OpenControlCAr()
	{
		panelControl.SetActive (true);
	}
	public void CloseControlCAr()
	{
		panelControl.SetActive (false);
	}
	public void CameraRangeView()
	{
		// Only stores the slider value; nothing else here applies it to a camera.
		PlayerPrefs.SetFloat ("CameraFar", cameraFar.value);
	}

	public void ChangeName()
	{
		
		namePlay = namePlayer.text;
	}
	public void OkName()
	{
		// Saves whatever ChangeName last copied, not the field's current text, so text entered
		// without ChangeName running is not stored.
		PlayerPrefs.SetString ("NamePlayer", namePlay);
	}
	public void UnitSystemButt()
	{
		// The key is saved first, so the coroutines and ValueGearUpdate started below run after
		// the new unit choice is already in PlayerPrefs.
		PlayerPrefs.SetInt ("UnitSystemValue", unit.value);
		StartCoroutine (UnitUpload ());
		StartCoroutine (settingTranssmision.SystemValueMetric ());
		settingTranssmision.ValueGearUpdate ();
		SoundGarage.PlayButtonClick ();
	}

	public void RecordVideo()
	{
		if(record.isOn)
		{
			PlayerPrefs.SetInt ("VideoRecord", 1);

			print ("record");
		}
		else
		{
			PlayerPrefs.SetInt ("VideoRecord", 0);

			print ("off");
		}
		SoundGarage.PlayButtonClick();
	}
	IEnumerator UnitUpload()
	{
		// Waits until the end of the frame, then reloads the dropdown from the key saved by
		// UnitSystemButt and refreshes the feature texts.
		yield return new WaitForEndOfFrame ();
		unit.value = PlayerPrefs.GetInt ("UnitSystemValue");
		// The TextFeaturesUpload coroutine runs on this component, not on features, so it stops if
		// this object is destroyed or deactivated.
		StartCoroutine (features.TextFeaturesUpload ());
	}

	public void QualityButton()
	{
		PlayerPrefs.SetInt ("GraphicsSetting", qualityGraphics.value);
		SoundGarage.PlayButtonClick();
	}

	public void SoundTrue()
	{
		if(sound.isOn)
		{
			// Sound uses the inverted encoding read in Start: toggle on stores 0, toggle off
			// stores 1.
			PlayerPrefs.SetInt ("Sound", 0);
		}
		else
		{
			PlayerPrefs.SetInt ("Sound", 1);
		}
		SoundGarage.PlayButtonClick();
		GameObject mainCamera = GameObject.FindGameObjectWithTag ("MainCamera");
		// The key is written before UpdateSound runs on the main camera's MoveCamera.
		mainCamera.GetComponent<MoveCamera> ().UpdateSound ();
	}

	public void  Music()
	{
		// The same slider value is stored and passed straight to the mixer's MusicVolume
		// parameter, so the slider range must be in that parameter's units.
		PlayerPrefs.SetFloat ("MusicSound",  musicVolume.value);
		mixerMusic.SetFloat ("MusicVolume", musicVolume.value);
	}
	public void EffctCars()
	{
		PlayerPrefs.SetFloat ("EffectCarSound",  effectVolume.value);
		mixerEffectCars.SetFloat ("EffectVolume", effectVolume.value);
	}

	public void EffectLightAuto()
	{
		if(effectCar.isOn)
		{
			PlayerPrefs.SetInt ("EffectAuto", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("EffectAuto", 0);
		}
		// CarOptimized._start runs after the key is written, so the car's reapply step follows the
		// new value.
		carOptimized._start ();
		SoundGarage.PlayButtonClick();
	}
	public void Headlight()
	{
		if(headligts.isOn)
		{
			PlayerPrefs.SetInt ("Headlights", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("Headlights", 0);
		}
		carOptimized._start ();
		SoundGarage.PlayButtonClick();
	}
	public void Blur()
	{
		if(blur.isOn)
		{
			PlayerPrefs.SetInt ("BlurCamera", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("BlurCamera", 0);
		}

		SoundGarage.PlayButtonClick();
	}
	public void Shadows()
	{
		if(shadow.isOn)
		{
			PlayerPrefs.SetInt ("Shadows", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("Shadows", 0);
		}

		// Shadows reapplies through CarOptimized, but Blur, Smoke and Tires only store their keys.
		carOptimized._start ();
		SoundGarage.PlayButtonClick();
	}
	public void EffectLightCity()
	{
		if(effectCity.isOn)
		{
			PlayerPrefs.SetInt ("EffectCity", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("EffectCity", 0);
		}
		carOptimized._start ();
		GameObject garageBuilding = GameObject.Find ("GarageBuilding");
		// Throws if no GarageBuilding object is found or if it has no GarageQuality component.
		garageBuilding.GetComponent <GarageQuality > ()._start ();
		SoundGarage.PlayButtonClick();
	}
	public void Anisotropic()
	{
		if(anisotropic.isOn)
		{
			PlayerPrefs.SetInt ("Anisotropic", 1);
			// Switches the engine quality level straight away: level 2 when on, level 3 when off.
			// QualityButton, by contrast, only stores a value.
			QualitySettings.SetQualityLevel (2);
		}
		else
		{
			PlayerPrefs.SetInt ("Anisotropic", 0);
			QualitySettings.SetQualityLevel (3);
		}
		SoundGarage.PlayButtonClick();
	}
	public void Smoke()
	{
		if(smoke.isOn)
		{
			PlayerPrefs.SetInt ("SmokeSetting", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("SmokeSetting", 0);
		}

		SoundGarage.PlayButtonClick();
	}
	public void Tires()
	{
		if(tires.isOn)
		{
			PlayerPrefs.SetInt ("TireSetting", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("TireSetting", 0);
		}
		SoundGarage.PlayButtonClick();
	}


	public void OpenDeveloper()
	{
		SoundGarage.PlayButtonClick();
		panelDeveloper.SetActive (true);
	}
	public void OpenQuality()
	{
		panelQualitys.SetActive (true);
		SoundGarage.PlayButtonClick();
	}
	public void BackQuality()
	{
		panelQualitys.SetActive (false);
		SoundGarage.PlayButtonClick();
	}

	public void SetLang()
	{
		// Ignored until the first LangUpdate clears setLang, so a dropdown change raised while
		// Start restores dropLang.value is not saved.
		if(!setLang)
		{
			PlayerPrefs.SetInt ("Localization", dropLang.value);
			PlayerPrefs.SetInt ("LockLang", 1);
			// LangUp at 0.5 s switches the language and LangUpdate at 1 s relabels the text, so
			// the new words are read after the switch.
			Invoke ("LangUp", 0.5f);
			Invoke ("LangUpdate", 1f);
		}
		SoundGarage.PlayButtonClick();
	}

	private void LangUp()
	{
		if(PlayerPrefs.GetInt("Localization") == 0)
		{
			LocalizationManager.instance.SetLang("ENG");
		}
		if(PlayerPrefs.GetInt("Localization") == 1)
		{
			LocalizationManager.instance.SetLang("RUS");
		}
		// Sets the static langss flag on LocalizationManager after the language is chosen.
		LocalizationManager.langss = true;
	}
	public void OpenUserAg()
	{
		Application.OpenURL("http://gamestudio.example/en/user_agreement.html");
	}
	public void OpenPrivacy()
	{
		Application.OpenURL("http://gamestudio.example/en/privacy_notice.html");
	}
	public void QuitQuality()
	{
		// Destroys the whole settings canvas, this component included if it sits under it.
		Destroy (canvas);
	}
	public void LangUpdate()
	{
		textSetting [0].text = LocalizationManager.instance.GetWord ("SettingPanel");
		textSetting [1].text = LocalizationManager.instance.GetWord ("Sound");
		textSetting [2].text = LocalizationManager.instance.GetWord ("SoundEffects");
		textSetting [3].text = LocalizationManager.instance.GetWord ("Music");
		textSetting [4].text = LocalizationManager.instance.GetWord ("Language");
		textSetting [5].text = LocalizationManager.instance.GetWord ("Graphics");
		textSetting [6].text = LocalizationManager.instance.GetWord ("Name");
		textSetting [7].text = LocalizationManager.instance.GetWord ("ControlPlayer");
		textSetting [8].text = LocalizationManager.instance.GetWord ("UnitOfMeasure");
		textSetting [9].text = LocalizationManager.instance.GetWord ("Developers");
		textSetting [10].text = LocalizationManager.instance.GetWord ("Open");
		textSetting [11].text = LocalizationManager.instance.GetWord ("Setting");
		textSetting [12].text = LocalizationManager.instance.GetWord ("Open");
		textSetting [13].text = LocalizationManager.instance.GetWord ("Back");
		textSetting [14].text = LocalizationManager.instance.GetWord ("Default");
		textSetting [15].text = LocalizationManager.instance.GetWord ("Apply");
		textSetting [16].text = LocalizationManager.instance.GetWord ("QualityGraphics");
		textSetting [17].text = LocalizationManager.instance.GetWord ("EffectsLights");
		textSetting [18].text = LocalizationManager.instance.GetWord ("Headlights");
		textSetting [19].text = LocalizationManager.instance.GetWord ("Blur");
		textSetting [20].text = LocalizationManager.instance.GetWord ("Shadow");
		textSetting [21].text = LocalizationManager.instance.GetWord ("LightEnviropment");
		textSetting [22].text = LocalizationManager.instance.GetWord ("Anisotropic");
		textSetting [23].text = LocalizationManager.instance.GetWord ("Smoke");
		textSetting [24].text = LocalizationManager.instance.GetWord ("TiresTrack");
		textSetting [25].text = LocalizationManager.instance.GetWord ("RangeView");
		textSetting [26].text = LocalizationManager.instance.GetWord ("UserAgreement");
		textSetting [27].text = LocalizationManager.instance.GetWord ("Open");
		textSetting [28].text = LocalizationManager.instance.GetWord ("PrivacyNotice");
		textSetting [29].text = LocalizationManager.instance.GetWord ("Open");
		textSetting [30].text = LocalizationManager.instance.GetWord ("RecordVideo");
		textSetting [31].text = LocalizationManager.instance.GetWord ("Fps");
		textSetting [32].text = LocalizationManager.instance.GetWord ("ControlPl");
		textSetting [33].text = LocalizationManager.instance.GetWord ("ButtonControl");
		textSetting [34].text = LocalizationManager.instance.GetWord ("Accelerometr");
		textSetting [35].text = LocalizationManager.instance.GetWord ("Setting");
		// Relabels the garage through GarageLang before clearing setLang, so from here on SetLang
		// saves choices.
		GarageLang.UpdateLang ();
		setLang = false;
	}
}
