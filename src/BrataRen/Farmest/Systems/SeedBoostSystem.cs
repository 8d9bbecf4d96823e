/*
 * Lowers the seed boost's timer by Time.deltaTime each frame, keeps it while it stays above zero
 * and destroys its entity once it reaches zero or below.
 */
using Entitas;
using UnityEngine;

namespace BrataRen.Farmest;

/// <summary>Counts the seed boost down, removes it at 0.</summary>
public class SeedBoostSystem : IExecuteSystem, ISetPool
{
    Pool _pool;

    public void SetPool(Pool pool) => _pool = pool;

    public void Execute()
    {
        if (!_pool.hasSeedBoost)
            return;
        var timer = _pool.seedBoost.timer - Time.deltaTime;
        if (timer > 0)
            _pool.ReplaceSeedBoost(timer);
        else
            _pool.RemoveSeedBoost();
    }
}
