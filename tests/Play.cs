// Test helper: a fresh run of the program as the host starts it, with its own PlayerPrefs file and the
// printed lines captured.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public sealed class Play
{
    public readonly StringWriter Out = new StringWriter();
    public readonly Shell Shell = new Shell();

    /// <summary>Resets the engine and points PlayerPrefs at a new empty file; set prefs, then Start.</summary>
    public Play()
    {
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt"));
        EngineHost.Reset();
        EngineHost.Out = Out;
        Scenes.Register();
    }

    /// <summary>Loads the first scene (LoadMenu) and runs its first frame.</summary>
    public Play Start()
    {
        Shell.Start();
        return this;
    }

    /// <summary>Runs typed commands and returns what they printed.</summary>
    public string Run(params string[] commands)
    {
        int from = Out.GetStringBuilder().Length;
        foreach (string c in commands)
            Shell.Run(c);
        return Out.ToString().Substring(from);
    }

    public static T Find<T>() where T : Component
    {
        return EngineHost.SceneObjects().SelectMany(go => go.GetComponents<T>()).FirstOrDefault();
    }
}
