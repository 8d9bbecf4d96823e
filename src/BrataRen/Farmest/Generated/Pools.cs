namespace Entitas;

/// <summary>Generated: the game's pools.</summary>
public class Pools
{
    public static readonly Pools sharedInstance = new();
    public readonly Pool game = new();
}
