/*
 * Keeps the player's game as JSON under one DB key. An empty stored string starts a new player on
 * the config's own WorldData object, so ConfigUtils.Load must run first.
 */
using Newtonsoft.Json;

namespace BrataRen.Farmest;

/// <summary>The player's game, saved as JSON.</summary>
public static class PlayerUtils
{
    const string GAME_KEY = "game";

    public static GameData game;

    public static void Load()
    {
        var json = GameServices.GetDB().GetString(GAME_KEY);
        game = json == "" ? new() { world = ConfigUtils.config.world } : JsonConvert.DeserializeObject<GameData>(json);
    }

    public static void Save() => GameServices.GetDB().SetString(GAME_KEY, JsonConvert.SerializeObject(game));
}
