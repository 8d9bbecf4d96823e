using BrataRen.Framework.Context;

namespace BrataRen.Framework.Services.GameBackend;

public interface IGameBackendService : IProvider
{
}

/// <summary>The backend's adapter name; no backend here.</summary>
public class GameBackendService : IGameBackendService
{
    public readonly string adapter = (string)ContextBuilder.GetContext("Context_GameBackend")["gameBackendAdapter"];
}
