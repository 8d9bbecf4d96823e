/*
 * Each Execute passes this frame's Time.deltaTime to every animal entity, and AnimalUtils looks up
 * the animal's settings by its id.
 */
using Entitas;
using UnityEngine;

namespace BrataRen.Farmest;

/// <summary>Adds frame time to animals.</summary>
public class AnimalSystem : IExecuteSystem, ISetPool
{
    Pool _pool;

    public void SetPool(Pool pool) => _pool = pool;

    public void Execute()
    {
        foreach (var entity in _pool.GetGroup(GameMatcher.Animal).GetEntities())
            AnimalUtils.AddTimeForAnimals(entity, Time.deltaTime);
    }
}
