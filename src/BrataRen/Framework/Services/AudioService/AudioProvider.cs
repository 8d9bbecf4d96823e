namespace BrataRen.Framework.Services.AudioService;

public interface IMusicAudio : IProvider
{
}

/// <summary>Music; nothing plays in this code.</summary>
public class AudioProvider : IMusicAudio
{
}
