namespace BrataRen.Framework.Services.StoreSystem;

public interface IStore : IProvider
{
}

/// <summary>Android store settings; nothing is sold here.</summary>
public record AndroidStoreAdapter(StoreConfig config) : IStore;
