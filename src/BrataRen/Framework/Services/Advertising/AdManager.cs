namespace BrataRen.Framework.Services.Advertising;

/// <summary>Counts game sessions for ads.</summary>
public class AdManager : IProvider
{
    public int sessionCount { get; private set; }

    public void OnNewSession() => sessionCount++;
}
