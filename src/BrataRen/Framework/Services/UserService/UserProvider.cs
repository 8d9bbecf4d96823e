/*
 * RegisterProvider must run before GetUserId, which reads user_id from the registered store. An
 * empty value gets a new GUID written, so later calls return that same id.
 */
using System;
using BrataRen.Framework.Services.Database;

namespace BrataRen.Framework.Services.UserService;

public interface IUserService : IProvider
{
    void RegisterProvider(IDataStore dataStore);
    string GetUserId();
}

/// <summary>Makes the user id once and keeps it.</summary>
public class UserProvider : IUserService
{
    IDataStore _dataStore;

    public void RegisterProvider(IDataStore dataStore)
    {
        _dataStore = dataStore;
        if (GetUserId() == "")
            dataStore.SetString("user_id", Guid.NewGuid().ToString());
    }

    public string GetUserId() => _dataStore.GetString("user_id");
}
