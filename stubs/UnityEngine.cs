// Stand-in for the Unity engine: only the members that Plugin.cs uses, driven by the stand-in game.
namespace UnityEngine;

public enum KeyCode { F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12 }

public class MonoBehaviour { }

public static class Input
{
    // The keys that went down in this frame, set by the game.
    internal static HashSet<KeyCode> Down = new();

    public static bool GetKeyDown(KeyCode key) => Down.Contains(key);
}

public static class Time { public static float timeScale = 1f; }

public static class Mathf
{
    public static bool Approximately(float a, float b) =>
        Math.Abs(a - b) <= 1e-5f * Math.Max(Math.Abs(a), Math.Abs(b));
}
