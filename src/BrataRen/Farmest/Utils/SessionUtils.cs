namespace BrataRen.Farmest;

/// <summary>The current session.</summary>
public static class SessionUtils
{
    public static SessionData sessionData;

    public static void InitSessionData() => sessionData = new SessionData();

    public static void IncreaseDuration(float deltaTime) => sessionData.duration += deltaTime;
}

/// <summary>How the session ended ("" while it runs), if it may resume, its length.</summary>
public class SessionData
{
    public string endGameType = "";
    public bool canResumeFromBackground;
    public float duration;
}
