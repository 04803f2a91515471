/*
 * Plays the cars audio source, minimum distance 5, when a CarPlayer-tagged collider enters this
 * trigger.
 */
using UnityEngine;

public class AudioTr : MonoBehaviour {

	public AudioSource cars;

	private void Start() {
		cars = cars.GetComponent<AudioSource> ();
		cars.minDistance = 5;
	}

	void OnTriggerEnter(Collider col){

		if (col.gameObject.CompareTag ("CarPlayer")) {
			cars.Play ();
		}

	}

	private void Update () {
	
	}
}
