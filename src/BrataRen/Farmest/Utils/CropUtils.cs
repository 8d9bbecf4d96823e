namespace BrataRen.Farmest;

/// <summary>Crop settings by id.</summary>
public static class CropUtils
{
    public static CropConfig GetCropConfig(string id) => ConfigUtils.config.crops[id];
}
