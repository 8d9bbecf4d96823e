namespace BrataRen.Framework.Services.StoreSystem;

/// <summary>Settings of the store.</summary>
public class StoreConfig
{
}
