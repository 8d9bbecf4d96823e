using UnityEngine.UI;

namespace BrataRen.Farmest;

/// <summary>Shows a crop as text; no art yet.</summary>
public class CropViewController : ViewController
{
    public void UpdateVisual() => GetComponent<Text>().text = "Level " + entity.crop.data.level + ": " + entity.crop.data.fruitAmount;
}
