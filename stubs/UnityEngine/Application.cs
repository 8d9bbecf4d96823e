// Stand-in for the Unity engine (no registry serves it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

/// <summary>The app; quitting destroys every object.</summary>
public static class Application
{
    public static string version => typeof(Application).Assembly.GetName().Version.ToString();

    public static void Quit() => GameObject.all.ToList().ForEach(Object.Destroy);
}

/// <summary>The current frame's time.</summary>
public static class Time
{
    public static float deltaTime { get; internal set; }
}

/// <summary>Writes log lines to the console.</summary>
public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

/// <summary>Player preferences, in memory.</summary>
public static class PlayerPrefs
{
    static readonly Dictionary<string, object> values = [];

    public static int GetInt(string key, int defaultValue = 0) => (int)values.GetValueOrDefault(key, defaultValue);

    public static void SetInt(string key, int value) => values[key] = value;

    public static string GetString(string key, string defaultValue = "") => (string)values.GetValueOrDefault(key, defaultValue);

    public static void SetString(string key, string value) => values[key] = value;

    public static void DeleteAll() => values.Clear();
}

/// <summary>Loads text from Resources/.</summary>
public static class Resources
{
    public static T Load<T>(string path) where T : TextAsset, new() =>
        new() { text = File.ReadAllText(Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*")[0]) };
}

/// <summary>A text resource.</summary>
public class TextAsset : Object
{
    public string text;
}

/// <summary>An editor tooltip.</summary>
public class TooltipAttribute(string tooltip) : Attribute
{
    public string tooltip = tooltip;
}
