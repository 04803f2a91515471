using UnityEngine;

/// <summary>
/// The race's map. restartBut counts the race's starts by video: 1 until the one restart a race
/// may have by video.
/// </summary>
public class RaceStatistic : MonoBehaviour {

	public static int restartBut = 1;
	public string nameMap;

	public void RestartScene () {
		Time.timeScale = 1;
		Application.LoadLevelAsync (nameMap);
	}
}
