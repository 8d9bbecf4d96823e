/*
 * Each Execute passes this frame's Time.deltaTime to every building entity; BuildingUtils finds
 * the settings by id, and ProductionData.AddTime accumulates the time.
 */
using Entitas;
using UnityEngine;

namespace BrataRen.Farmest;

/// <summary>Adds frame time to buildings.</summary>
public class BuildingSystem : IExecuteSystem, ISetPool
{
    Pool _pool;

    public void SetPool(Pool pool) => _pool = pool;

    public void Execute()
    {
        foreach (var entity in _pool.GetGroup(GameMatcher.Building).GetEntities())
            BuildingUtils.AddTimeForBuildings(entity, Time.deltaTime);
    }
}
