/*
 * Names the analytics context and its keys. AnalyticsService reads the environment, application id
 * and payload extras entries, so a context missing any of them makes SendEvent throw
 * KeyNotFoundException.
 */
namespace BrataRen.Framework.Services.Analytics;

public enum Environment
{
    Production
}

public enum BufferType
{
    ASYNC
}

/// <summary>Analytics context keys.</summary>
public static class AnalyticsServiceConstants
{
    public const string CONTEXT_NAME = "Context_Analytics";
    public const string ENVIRONMENT = "environment";
    public const string APPLICATION_ID = "application_id";
    public const string ADJUST_APP_TOKEN = "adjust_app_token";
    public const string ADJUST_ATTRIBUTION_EVENT_TOKEN = "adjust_attribution_event_token";
    public const string ADJUST_REVENUE_EVENT_TOKEN = "adjust_revenue_event_token";
    public const string ADJUST_CUSTOM_EVENT_TOKEN_MAP = "adjust_custom_event_token_map";
    public const string PAYLOAD_EXTRAS = "payload_extras";
    public const string BUFFER_TYPE = "buffer_type";
}
