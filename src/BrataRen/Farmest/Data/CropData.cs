namespace BrataRen.Farmest;

/// <summary>A crop's state; level is 1-based.</summary>
public class CropData
{
    public string id;
    public int level;
    public float timer;
    public int fruitAmount;
    public bool hasSeedBoost;
}
