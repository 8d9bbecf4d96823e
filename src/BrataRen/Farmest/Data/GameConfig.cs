using System.Collections.Generic;

namespace BrataRen.Farmest;

/// <summary>Settings; world is a new player's farm.</summary>
public class GameConfig
{
    public Dictionary<string, CropConfig> crops;
    public Dictionary<string, ProductionConfig> buildings;
    public Dictionary<string, ProductionConfig> animals;
    public List<TutorialConfig> tutorials;
    public WorldData world;
}

/// <summary>A crop's settings by level - 1.</summary>
public class CropConfig
{
    public int[] yield;
    public float[] yieldInterval;
    public int[] capacity;
}

/// <summary>A building's or animal's settings.</summary>
public class ProductionConfig
{
    public float interval;
    public int capacity;
}

/// <summary>One tutorial step.</summary>
public class TutorialConfig
{
    public bool isCompleted;
}
