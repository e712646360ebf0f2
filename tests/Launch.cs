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

    /// <summary>The object at the path under root, made with any missing objects on the way, as the scene would hold it.</summary>
    public static GameObject Child(GameObject root, string path)
    {
        Transform current = root.transform;
        foreach (string name in path.Split('/'))
        {
            Transform next = current.Find(name);
            if (next == null)
            {
                next = new GameObject(name).transform;
                next.SetParent(current);
            }
            current = next;
        }
        return current.gameObject;
    }
}
