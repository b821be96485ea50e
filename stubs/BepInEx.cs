// Stand-in for BepInEx, the plugin loader: only the members that Plugin.cs uses.
using System.ComponentModel;
using System.Reflection;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public string GUID;
        public BepInPlugin(string guid, string name, string version) => GUID = guid;
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected Configuration.ConfigFile Config;
        protected ManualLogSource Logger = new();

        protected BaseUnityPlugin() =>
            Config = new($"BepInEx/config/{GetType().GetCustomAttribute<BepInPlugin>().GUID}.cfg");
    }

    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine($"[Info] {data}");
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly Dictionary<(string, string), string> saved = new();

        public ConfigFile(string path)
        {
            if (!File.Exists(path)) return;
            string section = "";
            foreach (var line in File.ReadAllLines(path).Select(raw => raw.Trim()))
            {
                if (line.StartsWith('[') && line.EndsWith(']')) section = line[1..^1];
                else if (line.Split('=', 2) is [var key, var value])
                    saved[(section, key.Trim())] = value.Trim();
            }
        }

        /// <summary>
        /// The description is ignored and nothing is written back, unlike BepInEx, which saves the
        /// file with defaults and returns the existing entry when a key is bound again.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) =>
            new() { Value = saved.TryGetValue((section, key), out var text)
                ? (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text) : defaultValue };
    }

    public class ConfigEntry<T> { public T Value; }
}
