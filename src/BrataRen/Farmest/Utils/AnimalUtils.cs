/*
 * Applies the animal's settings, found by its id, through ProductionData.AddTime; an unknown id
 * throws.
 */
using Entitas;

namespace BrataRen.Farmest;

/// <summary>Time for animals.</summary>
public static class AnimalUtils
{
    public static void AddTimeForAnimals(Entity entity, float timeDiff) =>
        entity.animal.data.AddTime(ConfigUtils.config.animals[entity.animal.data.id], timeDiff);
}
