/*
 * Copies the current crop, building and animal data objects from the shared pool's entities back
 * into the player's world. It then stamps the save time and writes the whole game through
 * PlayerUtils.Save.
 */
using System;
using System.Linq;
using Entitas;

namespace BrataRen.Farmest;

/// <summary>Saves the entities' world.</summary>
public static class WorldUtils
{
    public static void Save()
    {
        var pool = Pools.sharedInstance.game;
        var world = PlayerUtils.game.world;
        world.crops = pool.GetGroup(GameMatcher.Crop).GetEntities().Select(entity => entity.crop.data).ToList();
        world.buildings = pool.GetGroup(GameMatcher.Building).GetEntities().Select(entity => entity.building.data).ToList();
        world.animals = pool.GetGroup(GameMatcher.Animal).GetEntities().Select(entity => entity.animal.data).ToList();
        world.savedTime = DateTime.Now;
        PlayerUtils.Save();
    }
}
