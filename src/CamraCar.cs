using UnityEngine;

/// <summary>
/// The race camera: follows the player's car from behind until finishCamera is cleared.
/// ListenerOff and ListenerOn pause and resume every sound.
/// </summary>
public class CamraCar : MonoBehaviour {

	public static bool finishCamera;
	private Transform player;

	void Start () {
		finishCamera = true;
		AudioListener.pause = false;
	}

	void Update () {
		if (player == null) {
			GameObject car = GameObject.FindGameObjectWithTag ("Player");
			if (car == null)
				return;
			player = car.transform;
		}
		if (finishCamera) {
			transform.position = player.position + player.rotation * new Vector3 (0, 2.5f, -6);
			transform.rotation = player.rotation;
		}
	}

	public void ListenerOff () {
		AudioListener.pause = true;
	}

	public void ListenerOn () {
		AudioListener.pause = false;
	}
}
