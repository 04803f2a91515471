/*
 * Sounds the horn only on the first entry of a CarPlayer-tagged collider, since horns is never set
 * back, and stops it one second after each such exit.
 */
using System.Collections;
using UnityEngine;

public class Horn : MonoBehaviour
{
	public AudioSource horn;
	private bool horns = true;
	
	private void Start(){

		horn = horn.GetComponent<AudioSource> ();
		horn.minDistance = 5;
	
	}

	void OnTriggerEnter(Collider col){
	
		if (col.gameObject.CompareTag ("CarPlayer")) {
			if (horns) {
				horn.Play ();
			}
			horns = false;

		}

	}

	void OnTriggerExit(Collider col){
		if (col.gameObject.CompareTag ("CarPlayer")) {
			StartCoroutine (HornStop());
		}
	}

	IEnumerator HornStop(){
		yield return new WaitForSeconds (1);
		horn.Stop ();
	}
}
