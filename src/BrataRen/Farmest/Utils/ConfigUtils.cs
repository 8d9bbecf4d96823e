/*
 * Parses the settings from the "config" text resource as JSON; config stays null until Load runs.
 */
using Newtonsoft.Json;
using UnityEngine;

namespace BrataRen.Farmest;

/// <summary>The game's settings.</summary>
public static class ConfigUtils
{
    public static GameConfig config;

    public static void Load() => config = JsonConvert.DeserializeObject<GameConfig>(Resources.Load<TextAsset>("config").text);
}
