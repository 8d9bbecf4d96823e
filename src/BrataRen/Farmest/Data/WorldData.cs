using System;
using System.Collections.Generic;

namespace BrataRen.Farmest;

/// <summary>The farm and when it was saved.</summary>
public class WorldData
{
    public DateTime savedTime;
    public List<CropData> crops;
    public List<ProductionData> buildings;
    public List<ProductionData> animals;
}

/// <summary>The player's game.</summary>
public class GameData
{
    public WorldData world;
}
