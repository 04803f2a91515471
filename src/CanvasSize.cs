/*
 * Picks the Canvas scale factor from screen height at startup, leaving it unchanged below 719
 * pixels.
 */
using UnityEngine;

public class CanvasSize : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The checks run in ascending order so the last match wins: a 1080-pixel screen gets 1.2,
        // then 1.6.
        if (Screen.height >= 719)
        {
            GetComponent<Canvas>().scaleFactor = 1.2f;
        }
        if (Screen.height >= 1079)
        {
            GetComponent<Canvas>().scaleFactor = 1.6f;
        }
        if (Screen.height >= 1439)
        {
            GetComponent<Canvas>().scaleFactor = 2;
        }
    }
}
