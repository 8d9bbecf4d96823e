/*
 * Gives Entity typed access to the game components by their GameMatcher indices. The getters cast
 * whatever GetComponent returns without checking that the component is present, and only crop and
 * view have a has-property. The Add methods wrap the given data in a fresh component and return
 * the entity, so calls chain as in InitializeGameSystem's CreateEntity().AddCrop(data).
 */
using BrataRen.Farmest;

namespace Entitas;

/// <summary>Generated: an entity's game components.</summary>
public partial class Entity
{
    public CropComponent crop => (CropComponent)GetComponent(GameMatcher.CropIndex);
    public bool hasCrop => HasComponent(GameMatcher.CropIndex);
    public ViewComponent view => (ViewComponent)GetComponent(GameMatcher.ViewIndex);
    public bool hasView => HasComponent(GameMatcher.ViewIndex);
    public BuildingComponent building => (BuildingComponent)GetComponent(GameMatcher.BuildingIndex);
    public AnimalComponent animal => (AnimalComponent)GetComponent(GameMatcher.AnimalIndex);
    public HarvestAccelerateComponent harvestAccelerate => (HarvestAccelerateComponent)GetComponent(GameMatcher.HarvestAccelerateIndex);
    public SeedBoostComponent seedBoost => (SeedBoostComponent)GetComponent(GameMatcher.SeedBoostIndex);

    public Entity AddCrop(CropData newData) => AddComponent(GameMatcher.CropIndex, new CropComponent { data = newData });

    public Entity AddView(ViewController newController) => AddComponent(GameMatcher.ViewIndex, new ViewComponent { controller = newController });

    public Entity AddBuilding(ProductionData newData) => AddComponent(GameMatcher.BuildingIndex, new BuildingComponent { data = newData });

    public Entity AddAnimal(ProductionData newData) => AddComponent(GameMatcher.AnimalIndex, new AnimalComponent { data = newData });

    /// <summary>
    /// Builds a new component on each call instead of editing the timer in place, so a
    /// HarvestAccelerateComponent read earlier keeps its old timer value.
    /// </summary>
    public Entity ReplaceHarvestAccelerate(float newTimer) => ReplaceComponent(GameMatcher.HarvestAccelerateIndex, new HarvestAccelerateComponent { timer = newTimer });

    public Entity ReplaceSeedBoost(float newTimer) => ReplaceComponent(GameMatcher.SeedBoostIndex, new SeedBoostComponent { timer = newTimer });
}
