// Stand-in for the ZPlayerPrefs add-on (encrypted PlayerPrefs): no encryption. Initialize accepts and
// ignores the password and salt, and values are kept through PlayerPrefs as text, so every script shares
// one store and GetFloat reads what SetInt wrote.
using System.Globalization;
using UnityEngine;

public static class ZPlayerPrefs
{
    public static void Initialize(string newPassword, string newSalt)
    {
    }

    public static int GetInt(string key)
    {
        return (int)Read(key);
    }

    public static float GetFloat(string key)
    {
        return (float)Read(key);
    }

    static double Read(string key)
    {
        double value;
        return double.TryParse(PlayerPrefs.GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetString(key, value.ToString(CultureInfo.InvariantCulture));
    }
}
