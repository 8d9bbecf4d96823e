/*
 * Lowers the harvest boost's timer by Time.deltaTime each frame and destroys its entity at zero or
 * below. For example, 0.3 left minus a 0.5 frame is -0.2, so the boost goes.
 */
using Entitas;
using UnityEngine;

namespace BrataRen.Farmest;

/// <summary>Counts the harvest boost down, removes it at 0.</summary>
public class HarvestAccelerateSystem : IExecuteSystem, ISetPool
{
    Pool _pool;

    public void SetPool(Pool pool) => _pool = pool;

    public void Execute()
    {
        if (!_pool.hasHarvestAccelerate)
            return;
        var timer = _pool.harvestAccelerate.timer - Time.deltaTime;
        if (timer > 0)
            _pool.ReplaceHarvestAccelerate(timer);
        else
            _pool.RemoveHarvestAccelerate();
    }
}
