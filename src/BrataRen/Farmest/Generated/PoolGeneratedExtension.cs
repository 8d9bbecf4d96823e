/*
 * Treats each boost as unique, kept on one entity that is found as the first member of its group.
 * Replace reuses that entity, or creates one when none exists. Remove destroys the whole entity,
 * not just the component.
 */
using System.Linq;
using BrataRen.Farmest;

namespace Entitas;

/// <summary>Generated: unique components, one entity each.</summary>
public partial class Pool
{
    public Entity harvestAccelerateEntity => GetGroup(GameMatcher.HarvestAccelerate).GetEntities().FirstOrDefault();
    /// <summary>
    /// With no boost entity this throws NullReferenceException, so callers test
    /// hasHarvestAccelerate first.
    /// </summary>
    public HarvestAccelerateComponent harvestAccelerate => harvestAccelerateEntity.harvestAccelerate;
    public bool hasHarvestAccelerate => harvestAccelerateEntity != null;
    public Entity seedBoostEntity => GetGroup(GameMatcher.SeedBoost).GetEntities().FirstOrDefault();
    public SeedBoostComponent seedBoost => seedBoostEntity.seedBoost;
    public bool hasSeedBoost => seedBoostEntity != null;

    public Entity ReplaceHarvestAccelerate(float newTimer) => (harvestAccelerateEntity ?? CreateEntity()).ReplaceHarvestAccelerate(newTimer);

    public void RemoveHarvestAccelerate() => DestroyEntity(harvestAccelerateEntity);

    public Entity ReplaceSeedBoost(float newTimer) => (seedBoostEntity ?? CreateEntity()).ReplaceSeedBoost(newTimer);

    public void RemoveSeedBoost() => DestroyEntity(seedBoostEntity);
}
