using System.Reflection;
using UnityEngine;

/// <summary>A fresh install of the game: an empty scene, no saved preferences, no save data loaded yet.</summary>
public static class Launch
{
    public static void Fresh()
    {
        Player.Reset();
        PlayerPrefs.DeleteAll();
        typeof(StringMessage).GetField("_stringMessage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    public static GameManager GameManager()
    {
        return new GameObject("GameManager").AddComponent<GameManager>();
    }
}
