/*
 * Drives the garage backlight-color panel: it previews the picker's color on the car's projector,
 * and either saves that color for 5 gold or clears the backlight for free. The car is found by the
 * Player tag 0.05 s after Start, and its BacklightManager, WheelManager and WingsManager are
 * cached. OpenPanel must run before Default or PaintWing, because saves and saveLoad are looked up
 * only there. Which panel shows depends on two checks: reputation strictly above the backlight's
 * rp, then at least 5 gold.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ColorBacklight : MonoBehaviour {
	
	public HSVPicker picker;
	public HsvBoxSelector boxSelector;
	public HsvSliderPicker sliderSelector;
	
	private BacklightManager backLightMan;
	private WheelManager wheel;
	private WingsManager wing;
	private GameObject cars;
	
	public GameObject managerScene;
	
	private GoldManager goldManager;
	
	public GameObject instal;
	public GameObject buyMoney;
	
	public GameObject panelNeed;

	private SaveParametrs saves;
	private SaveLoadMenu saveLoad;

	public GameObject panelOk;

	void Start(){
		
		ZPlayerPrefs.Initialize("YOUR_PREFS_PASSWORD", "YOUR_PREFS_SALT");
		
		goldManager = managerScene.GetComponent<GoldManager> ();
		
		Invoke("StartScene", 0.05f);
		
		// The stored picker cursor is reset to 0.99, 0.99 on every Start, and PaintWing overwrites
		// it with the picker's own position.
		PlayerPrefs.SetFloat("ColorBacklightCursorX", 0.99f);
		PlayerPrefs.SetFloat("ColorBacklightCursorY", 0.99f);
	}
	private void StartScene(){
		cars = GameObject.FindGameObjectWithTag ("Player");
		
		backLightMan = cars.GetComponent<BacklightManager> ();
		wheel = cars.GetComponent<WheelManager> ();
		wing = cars.GetComponent<WingsManager> ();
		
		StartCoroutine (_start ());
	}
	
	private IEnumerator _start(){
		yield return new WaitForEndOfFrame ();
		
		backLightMan.backlight.GetComponent<Projector> ().material.shader = Shader.Find ("Projector/MyAdditive");
		
		// Example: with rp 10 and reputation 10, panelNeed shows, because the comparison is
		// strict; with reputation 11 and 4 gold, buyMoney shows instead of instal.
		if (ZPlayerPrefs.GetFloat ("ReputationPoints")	> backLightMan.rp) {
			
			if(ZPlayerPrefs.GetInt("Gold") >= 5){
				instal.SetActive(true);
				buyMoney.SetActive(false);
			}else{
				instal.SetActive(false);
				buyMoney.SetActive(true);
			}
			
			panelNeed.SetActive(false);
		} else {
			panelNeed.SetActive(true);
		}
	}
	
	public void ChangeColor(){
		
		backLightMan.backlight.GetComponent<Projector> ().material.shader = Shader.Find ("Projector/MyAdditive");
		// This is a preview only and nothing is saved; Back restores the color held by
		// BacklightManager.
		backLightMan.backlight.GetComponent<Projector> ().material.SetColor ("_Color", picker.currentColor);
		backLightMan.backlight.SetActive (true);
	}
	
	public void OpenPanel(){
		GameObject save = GameObject.FindGameObjectWithTag("CarSave");
		saves = save.GetComponent<SaveParametrs>();
		
		GameObject script = GameObject.Find("ManagerVinils");
		saveLoad = script.GetComponent<SaveLoadMenu>();
		
		// The same gating also runs directly below, so the panels are right in this frame and are
		// checked again at end of frame.
		StartCoroutine (_start ());
		StartCoroutine (boxSelector.ColorStart());
		StartCoroutine (sliderSelector.ColorStart());
		StartCoroutine (wheel.WheelDiskUpdate ());
		wing.WingsUpdate ();
		
		
		if (ZPlayerPrefs.GetFloat ("ReputationPoints")	> backLightMan.rp) {
			
			if(ZPlayerPrefs.GetInt("Gold") >= 5){
				instal.SetActive(true);
				buyMoney.SetActive(false);
			}else{
				instal.SetActive(false);
				buyMoney.SetActive(true);
			}
			
			panelNeed.SetActive(false);
		} else {
			panelNeed.SetActive(true);
		}
	}
	
	public void Back(){
		
		// Reapplies BacklightManager's stored fields, which replaces an unsaved ChangeColor
		// preview, or hides the backlight if it is off.
		backLightMan.BacklightUpdate ();
		
		StartCoroutine (wheel.WheelDiskUpdate ());
		wing.WingsUpdate ();
		
		SoundGarage.PlayButtonClick();
	}
	
	public void Default(){
		
		
		
		// Clearing the backlight charges no gold.
		saves.backlight = false;
		saveLoad.SaveCar ();
		saves.Backlight ();
		backLightMan.BacklightUpdate ();
		
		OpenPanel ();
		
		panelOk.SetActive(true);
		
		SoundGarage.PlayInstall();
	}
	
	public void PaintWing(){
		
		saves.backlightRed = picker.currentColor.r;
		saves.backlightGreen = picker.currentColor.g;
		saves.backlightBlue = picker.currentColor.b;
		saves.backlight = true;
		saveLoad.SaveCar ();
		saves.Backlight ();
		
		PlayerPrefs.SetFloat("ColorBacklightCursorX", picker.cursorX);
		PlayerPrefs.SetFloat("ColorBacklightCursorY", picker.cursorY);
		PlayerPrefs.SetFloat("ColorBacklightPointer", picker.pointerPos);
		
		// Five gold is deducted without checking the balance here; _start shows the install button
		// only when Gold is at least 5.
		ZPlayerPrefs.SetInt ("Gold", ZPlayerPrefs.GetInt ("Gold") - 5);
		backLightMan.BacklightUpdate ();
		GoldManager.UpdateGold ();
		
		OpenPanel ();
		
		panelOk.SetActive(true);
		
		SoundGarage.PlayInstall();
		
		UnityEngine.Analytics.Analytics.CustomEvent("install backlight", new Dictionary<string, object>
		{
		});
	}
}
