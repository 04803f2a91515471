using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The garage's free-video icon. After a video (x) it counts down the 20-minute cooldown from
/// timeIcon on the device uptime, then shows the icon again; the arrow hint shows until the first video.
/// </summary>
public class IconVideoFree : MonoBehaviour {

	public static int timeIcon;
	public static bool x;
	public static bool hanleArrow = true;

	public GameObject icon;
	public GameObject arrow;
	public Text time;

	void Update () {
		int left = timeIcon + 1200 - KeyCrash.androidUptime;
		if (x && left > 0) {
			time.text = left / 60 + ":" + (left % 60).ToString ("00");
		} else {
			x = false;
		}
		icon.SetActive (!x);
		arrow.SetActive (hanleArrow);
	}
}
