/*
 * Sends session start and end events through the analytics service. The end event also carries the
 * session's duration, so SessionUtils.InitSessionData must run first.
 */
namespace BrataRen.Farmest;

/// <summary>Session events.</summary>
public static class AnalyticsUtils
{
    public static void SendEndEvent(string endGameType) =>
        GameServices.GetAnalytics().SendEvent("session_end", new() { { "type", endGameType }, { "duration", SessionUtils.sessionData.duration } });

    public static void SendStartEvent(string startType) => GameServices.GetAnalytics().SendEvent("session_start", new() { { "type", startType } });
}
