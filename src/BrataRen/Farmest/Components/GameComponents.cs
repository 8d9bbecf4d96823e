using Entitas;

namespace BrataRen.Farmest;

/// <summary>A crop.</summary>
public class CropComponent : IComponent
{
    public CropData data;
}

/// <summary>An entity's view.</summary>
public class ViewComponent : IComponent
{
    public ViewController controller;
}

/// <summary>A building.</summary>
public class BuildingComponent : IComponent
{
    public ProductionData data;
}

/// <summary>An animal.</summary>
public class AnimalComponent : IComponent
{
    public ProductionData data;
}

/// <summary>Unique: the harvest boost's seconds left.</summary>
public class HarvestAccelerateComponent : IComponent
{
    public float timer;
}

/// <summary>Unique: the seed boost's seconds left.</summary>
public class SeedBoostComponent : IComponent
{
    public float timer;
}
