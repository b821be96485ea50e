/*
 * Binds seven hotkey and speed presets in the BepInEx config on load, then polls them every frame
 * to set Unity's global time scale. Awake must run before Update, since Update reads the arrays it
 * fills. Pressing a preset's key switches to its speed, or back to 1 if that speed is already
 * active.
 */
using BepInEx;
using BepInEx.Configuration;
using UnityEngine;

namespace ZalveRen.GameSpeedHotkeys
{
    [BepInPlugin("com.zalveren.gamespeedhotkeys", "Game Speed Hotkeys", "1.0.0")]
    public class Plugin : BaseUnityPlugin
    {
        // ==== Default hotkeys ====
        private static readonly KeyCode[] DefaultKeys =
        {
            KeyCode.F1, // 0.25x
            KeyCode.F2, // Normal
            KeyCode.F3, // 2x
            KeyCode.F4, // 5x
            KeyCode.F5, // 10x
            KeyCode.F6, // 15x
            KeyCode.F7  // 0.001x
        };

        // ==== Default speeds ====
        private static readonly float[] DefaultSpeeds =
        {
            0.25f,
            1f,
            2f,
            5f,
            10f,
            15f,
            0.001f
        };

        /// <summary>
        /// Parallel arrays: index i holds the key and speed of config section Preset i+1, and their
        /// values are read each frame, so changes to the entries apply without a restart.
        /// </summary>
        private ConfigEntry<KeyCode>[] keys;
        private ConfigEntry<float>[] speeds;

        /// <summary>
        /// Last scale this plugin set; it is compared instead of Time.timeScale, so changes made
        /// elsewhere are not seen here.
        /// </summary>
        private float current = 1f;

        private void Awake()
        {
            // Create config entries
            keys = new ConfigEntry<KeyCode>[DefaultKeys.Length];
            speeds = new ConfigEntry<float>[DefaultKeys.Length];

            for (int i = 0; i < DefaultKeys.Length; i++)
            {
                string section = $"Preset {i + 1}";
                keys[i] = Config.Bind(
                    section,
                    "Key",
                    DefaultKeys[i],
                    "Hotkey for this speed"
                );

                speeds[i] = Config.Bind(
                    section,
                    "Speed",
                    DefaultSpeeds[i],
                    "Time scale multiplier"
                );
            }

            Logger.LogInfo("Game Speed Hotkeys loaded");
        }

        private void Update()
        {
            for (int i = 0; i < keys.Length; i++)
            {
                if (Input.GetKeyDown(keys[i].Value))
                {
                    // toggle back to normal if already active
                    if (Mathf.Approximately(current, speeds[i].Value))
                        current = 1f;
                    else
                        current = speeds[i].Value;

                    Time.timeScale = current;
                    Logger.LogInfo($"Time scale: {current}");
                }
            }
        }
    }
}
