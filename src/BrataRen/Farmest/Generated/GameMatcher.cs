/*
 * Fixes each game component's index, which the Entity accessors and these one-index matchers
 * share. A group built from one of these matchers holds the entities that have that component, and
 * Matcher.AllOf combines matchers, as CropSystem does for crops that have views.
 */
using Entitas;

namespace BrataRen.Farmest;

/// <summary>Generated: component indices and matchers.</summary>
public static class GameMatcher
{
    public const int CropIndex = 0, ViewIndex = 1, BuildingIndex = 2, AnimalIndex = 3, HarvestAccelerateIndex = 4, SeedBoostIndex = 5;

    public static readonly Matcher Crop = Matcher.AllOf(CropIndex);
    public static readonly Matcher View = Matcher.AllOf(ViewIndex);
    public static readonly Matcher Building = Matcher.AllOf(BuildingIndex);
    public static readonly Matcher Animal = Matcher.AllOf(AnimalIndex);
    public static readonly Matcher HarvestAccelerate = Matcher.AllOf(HarvestAccelerateIndex);
    public static readonly Matcher SeedBoost = Matcher.AllOf(SeedBoostIndex);
}
