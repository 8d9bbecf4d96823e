using System;

namespace BrataRen.Farmest;

/// <summary>The UI context of the live bindings.</summary>
public static class UiUtils
{
    public static event Action ContextUpdated;

    public static void UpdateContext() => ContextUpdated?.Invoke();
}
