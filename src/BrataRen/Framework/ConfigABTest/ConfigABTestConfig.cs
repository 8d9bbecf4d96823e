/*
 * Settings for the A/B request; ConfigABTestProvider builds its query from abtestEP, appId,
 * platformId and appVersion.
 */
namespace BrataRen.Framework.ConfigABTest;

public enum RequestType
{
    ABTEST_ONLY
}

/// <summary>A/B test request settings.</summary>
public class ConfigABTestConfig
{
    public RequestType requestType;
    public string configEP;
    public string appVersion;
    public string abtestEP;
    public string appId;
    public string platformId;
}
