/*
 * Holds the last A/B answer. Every value starts empty, so IsABTesting stays false until
 * ConfigABTestProvider stores a non-empty abTestKey.
 */
using System.Collections.Generic;

namespace BrataRen.Framework.ConfigABTest;

/// <summary>The A/B variant answered.</summary>
public static class ConfigABTestUtil
{
    internal static string abTestKey = "";
    internal static string variantKey = "";

    public static bool IsABTesting => abTestKey != "";

    public static Dictionary<string, object> ConfigData { get; internal set; } = [];

    public static string GetABTestKey() => abTestKey;

    public static string GetABTestVariantKey() => variantKey;
}
