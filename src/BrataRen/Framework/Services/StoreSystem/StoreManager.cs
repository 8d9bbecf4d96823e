namespace BrataRen.Framework.Services.StoreSystem;

/// <summary>The store; no purchase in this code.</summary>
public class StoreManager : IProvider
{
}
