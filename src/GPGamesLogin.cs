using System.Text;
using GooglePlayGames;

/// <summary>
/// The player's games-service account: keeps the progress in its cloud save.
/// </summary>
public static class GPGamesLogin {

	// The service answers false while no player is signed in; the progress then stays on the device only.
	public static void SaveCloud () {
		string data = ZPlayerPrefs.GetFloat ("ReputationPoints").ToString ("F0") + ";" + ZPlayerPrefs.GetInt ("Money") + ";" + ZPlayerPrefs.GetInt ("Gold");
		PlayGamesPlatform.Instance.SaveToCloud ("progress", Encoding.UTF8.GetBytes (data), delegate {
		});
	}
}
