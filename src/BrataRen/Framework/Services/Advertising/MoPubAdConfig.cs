/*
 * Static MoPub settings: one ad unit id, and TestMode fixed at true.
 */
namespace BrataRen.Framework.Services.Advertising;

/// <summary>MoPub ad settings.</summary>
public static class MoPubAdConfig
{
    public static readonly string[] IDs = { "YOUR_MOPUB_AD_UNIT_ID" };
    public static readonly bool TestMode = true;
}
