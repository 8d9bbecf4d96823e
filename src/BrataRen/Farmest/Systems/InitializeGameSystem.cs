/*
 * Loads the settings before the player's game, because a new player's world comes from the config.
 * It then starts a session and makes one entity per saved crop, building and animal, each sharing
 * that item's data object.
 */
using Entitas;

namespace BrataRen.Farmest;

/// <summary>Loads the game and creates its entities.</summary>
public class InitializeGameSystem : IInitializeSystem, ISetPool
{
    Pool _pool;

    public void SetPool(Pool pool) => _pool = pool;

    public void Initialize()
    {
        ConfigUtils.Load();
        PlayerUtils.Load();
        SessionUtils.InitSessionData();
        var world = PlayerUtils.game.world;
        world.crops.ForEach(data => _pool.CreateEntity().AddCrop(data));
        world.buildings.ForEach(data => _pool.CreateEntity().AddBuilding(data));
        world.animals.ForEach(data => _pool.CreateEntity().AddAnimal(data));
    }
}
