/*
 * Drives an Animator that starts after a random delay and, through Box and Reverce, sets its
 * "reverse" and "trains" flags after further random delays; contact with a PlayerBody or Enemy
 * collider freezes it.
 */
using UnityEngine;

public class LiftTrackRandom : MonoBehaviour {

private Animator _anim;
private bool rev;
private bool tra;

		// Use this for initialization
		void Start () {
				_anim = GetComponent <Animator> ();
			// Integer Random.Range excludes its upper bound, so the start delay is 0 to 9 whole
			// seconds.
			int rndm = Random.Range(0, 10);
			Invoke ("play", rndm);
		
		}

	void play (){
			_anim.enabled = true;
		}

	public void Box () {
			rev = false;
			tra = false;
			_anim.SetBool ("reverse", rev);
			_anim.SetBool ("trains", tra);
			// Both flags are cleared at once, and "reverse" is raised 1 to 4 seconds later.
			int rr = Random.Range (1, 5);
			Invoke("boxRR", rr);
		}

	private void boxRR () {
			rev = true;
			tra = false;
			_anim.SetBool ("reverse", rev);

		}

	public void Reverce () {
			rev = false;
			tra = false;
			_anim.SetBool ("reverse", rev);
			_anim.SetBool ("trains", tra);
			int rr = Random.Range (1, 5);
			// Same reset as Box, but "trains" is raised after the 1 to 4 second delay instead.
			Invoke("train", rr);
		}

		
		void train () {
		tra = true;
		rev = false;
		_anim.SetBool ("trains", tra);

	}
	
	void OnTriggerEnter (Collider col) {
			if (col.gameObject.tag == "PlayerBody" || col.gameObject.tag == "Enemy") {
					// Disabling the Animator halts it mid-motion; only play turns it back on.
					_anim.enabled = false;
				}
		}
		
	}
