using UnityEngine;

/// <summary>
/// The prize wheel that FreeGold opens after a rewarded video (panelRandom). A tap stops it on one of
/// FreeGold's six prizes, at random, and pays it; the next tap closes it and shows the free-gold panel
/// anew, now with the cooldown.
/// </summary>
public class PrizeWheel : MonoBehaviour {

	public FreeGold freeGold;
	private bool stopped;

	public void Tap () {
		if (!stopped) {
			FreeGold.PrizeVideo (Random.Range (0, 6));
		} else {
			gameObject.SetActive (false);
			freeGold.buttonVideo.SetActive (false);
			freeGold.OpenPanel ();
		}
		stopped = !stopped;
	}
}
