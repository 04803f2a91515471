/*
 * After a one-second delay, finds the object tagged Player and calls _Start on its CarTelemetry
 * component if that object exists.
 */
using UnityEngine;

public class FirstStartM : MonoBehaviour {

	// Use this for initialization
	void Start () {

			Invoke ("_st", 1);
	}
	
	void _st () {
			GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (player != null) {
				CarTelemetry st = player.GetComponent<CarTelemetry> ();
				st._Start ();
			}
		}
	}
