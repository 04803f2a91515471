// Stand-in for the sign-in and cloud-save service (Google Play Games): no player is ever signed in, so a
// cloud save sends nothing; it prints one line of what it would have done and answers false.
using System;
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        public void SaveToCloud(string fileName, byte[] data, Action<bool> callback)
        {
            EngineHost.Effect("cloud save " + fileName + " (" + data.Length + " bytes): no player signed in, nothing sent");
            callback(false);
        }
    }
}
