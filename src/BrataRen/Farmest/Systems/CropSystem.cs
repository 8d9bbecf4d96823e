/*
 * Passes each frame's Time.deltaTime to GameController.AddTimeForCrops for crops that have a view;
 * a crop without one skips that frame's time.
 */
using Entitas;
using UnityEngine;

namespace BrataRen.Farmest;

/// <summary>Adds frame time to crops.</summary>
public class CropSystem : IExecuteSystem, ISetPool
{
    Pool _pool;

    public void SetPool(Pool pool) => _pool = pool;

    public void Execute()
    {
        foreach (var entity in _pool.GetGroup(Matcher.AllOf(GameMatcher.Crop, GameMatcher.View)).GetEntities())
            GameController.AddTimeForCrops(entity, Time.deltaTime);
    }
}
