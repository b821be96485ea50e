// Stand-in game: loads the plugin DLLs named on its command line and plays a frame for each line of input.
using System.Reflection;
using BepInEx;
using UnityEngine;

var plugins = args.SelectMany(path => Assembly.LoadFrom(path).GetTypes())
    .Where(type => type.IsDefined(typeof(BepInPlugin)))
    .Select(Activator.CreateInstance).ToList();
plugins.ForEach(plugin => Call(plugin, "Awake"));
for (string line; (line = Console.ReadLine()) != null;)
{
    Input.Down = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToHashSet();
    plugins.ForEach(plugin => Call(plugin, "Update"));
    Console.WriteLine($"Time.timeScale = {Time.timeScale}");
}

static void Call(object plugin, string name) =>
    plugin.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
