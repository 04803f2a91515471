/*
 * Runs the garage paint menu. OpenPaint caches every object tagged "Player" and its WheelManager
 * and WingsManager on first use. Each Open method shows one paint panel and the back button, hides
 * the main paint panel, clears one MoveCamera flag plus carViewStyle, and plays a click. Back
 * undoes all of these at once.
 */
using UnityEngine;

public class ColorManager : MonoBehaviour {
	public GameObject paintWheel;
	public GameObject paintWing;
	public GameObject panelPaint;
	public GameObject paintBody;
	public GameObject paintWindow;
	public GameObject backButton;
	public GameObject managerScene;
    private WheelManager[] wheelCar;
    private WingsManager[] wingManager;
    private int carsValue = 0;
    private GameObject[] cars;

    public void OpenPaint(){
        // The lookup runs only on the first call. FindGameObjectsWithTag returns an empty array
        // rather than null, so later calls reuse the cached list even when no cars were found.
        if (cars == null)
        {
            cars = GameObject.FindGameObjectsWithTag("Player");
            foreach (GameObject c in cars)
            {
                cars[carsValue++] = c;
            }
            wheelCar = new WheelManager[cars.Length];
            wingManager = new WingsManager[cars.Length];
        
            // Reset because the loop above left carsValue at cars.Length. It then indexes both
            // component arrays, which line up with cars by position.
            carsValue = 0;
        while (carsValue < cars.Length) {
            wheelCar[carsValue] = cars[carsValue].GetComponent<WheelManager>();
            wingManager[carsValue] = cars[carsValue].GetComponent<WingsManager>();
            carsValue++;
        }
        }
    }
    public void OpenWheel(){
		paintWheel.SetActive(true);
		backButton.SetActive (true);
		MoveCamera.disk = false;
		MoveCamera.carViewStyle = false;
		panelPaint.SetActive (false);
		SoundGarage.PlayButtonClick ();
	}
    public void OpenWing(){
		paintWing.SetActive(true);
		backButton.SetActive (true);
		MoveCamera.wing = false;
		MoveCamera.carViewStyle = false;
		panelPaint.SetActive (false);
		SoundGarage.PlayButtonClick ();
	}
    public void OpenBody(){
		paintBody.SetActive(true);
		backButton.SetActive (true);
		MoveCamera.body = false;
		MoveCamera.carViewStyle = false;
		panelPaint.SetActive (false);
		SoundGarage.PlayButtonClick ();
    }
    public void OpenWindow(){
        paintWindow.SetActive(true);
		backButton.SetActive (true);
		MoveCamera.window = false;
		MoveCamera.carViewStyle = false;
		panelPaint.SetActive (false);
		SoundGarage.PlayButtonClick ();
    }
	/// <summary>
	/// Back hides all four paint panels, whichever one was opened.
	/// </summary>
	public void Back(){
        paintWheel.SetActive (false);
		paintWing.SetActive(false);
		backButton.SetActive (false);
		MoveCamera.disk = true;
		MoveCamera.wing = true;
		MoveCamera.body = true;
		MoveCamera.window = true;
		MoveCamera.carViewStyle = true;
		panelPaint.SetActive (true);
		paintBody.SetActive(false);
		paintWindow.SetActive(false);
		SoundGarage.PlayButtonClick ();
	}
	
}
