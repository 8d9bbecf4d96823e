/*
 * Applies the building's settings, found by its id in config.buildings, through
 * ProductionData.AddTime; an unknown id throws.
 */
using Entitas;

namespace BrataRen.Farmest;

/// <summary>Time for buildings.</summary>
public static class BuildingUtils
{
    public static void AddTimeForBuildings(Entity entity, float timeDiff) =>
        entity.building.data.AddTime(ConfigUtils.config.buildings[entity.building.data.id], timeDiff);
}
