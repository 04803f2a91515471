/*
 * Applies the saved Shadows, Headlights and EffectAuto settings to a car's parts at Start, then
 * each frame turns the shadow, front light, sound and canvas off when the car is farther than
 * distanceLOD from the object named Main Camera, and back on when it comes nearer, restoring the
 * shadow and front light only if their settings equal 1. The front light is also switched off
 * whenever the CarController's redZ equals 1.
 */
using UnityEngine;

public class LODLevel : MonoBehaviour
{
	private Transform myTransform;
	public float distanceLOD = 60f;
	private float distanseSound = 20f;
	private Vector3 vector;
	private Transform cameraTransform;
	public GameObject shadowCar;
	public GameObject frontLight;
	public GameObject soundCar;
	public GameObject canvas;
	private bool lod = false;
	private SoundCar sound;
	public bool enemy;
	private int quality;
	private CarController carControler;
	public GameObject[] effectLight;
	public GameObject numberLight;
	public GameObject backlight;
	public bool backl;
	private int shaodowowow;
	private int lights;
	
	private void Start(){
	
		shaodowowow = PlayerPrefs.GetInt("Shadows");
		lights = PlayerPrefs.GetInt("Headlights");
		carControler = GetComponent<CarController>();
		if (shaodowowow == 0) {
			shadowCar.SetActive (false);
		} else {
			shadowCar.SetActive(true);
		}
	
		// An EffectAuto of 0 hides the number light and every effect light; any other value shows
		// them.
		if (PlayerPrefs.GetInt ("EffectAuto") == 0) {
			numberLight.SetActive (false);
			if (backl) {
			
			}
			for (int i = 0; i < effectLight.Length; i++) {
				effectLight[i].SetActive(false);
			}
		} else {
			numberLight.SetActive (true);
			if (backl) {
			}
			for (int i = 0; i < effectLight.Length; i++) {
				effectLight[i].SetActive(true);
			}

		}


		
		if (lights == 0) {
			frontLight.SetActive (false);
		} else {
			frontLight.SetActive(true);
		}

		sound = transform.GetComponent<SoundCar>();


		myTransform = GetComponent<Transform>();
		GameObject cameraObject = GameObject.Find ("Main Camera");
		cameraTransform = cameraObject.GetComponent<Transform> ();
	}
	
	private void Update(){

		// Checked each frame before the distance test, so a front light turned on by the LOD
		// branch is switched off again on the next frame.
		if(carControler.redZ == 1){
			frontLight.SetActive (false);
		}



		float getDistance = Vector3.Distance (myTransform.position, cameraTransform.position);

		// lod is true while the extras are off; it starts false, as Start may have turned them on.
		// Each branch runs once per crossing of distanceLOD, not every frame. At exactly
		// distanceLOD, neither branch runs.
		if (getDistance < distanceLOD && lod == true) {
			if(shaodowowow == 1){
				shadowCar.SetActive(true);
			}

			if(lights == 1){
				frontLight.SetActive(true);
			}

			soundCar.SetActive(true);
			canvas.SetActive(true);
			lod = false;

		}

		if (getDistance > distanceLOD && lod == false) {
			
		
			shadowCar.SetActive(false);

			frontLight.SetActive(false);
			
			
			soundCar.SetActive(false);
			canvas.SetActive(false);
			lod = true;
		}

		if (getDistance < distanseSound) {
		}

		if (getDistance > distanseSound) {
		}
	}

	
}
