/*
 * Reads come from the first store only, and writes go to every store in order. With no stores,
 * reads throw and writes do nothing, and one failing write skips the stores after it.
 */
using System;

namespace BrataRen.Framework.Services.Database;

/// <summary>Reads the first store, writes all.</summary>
public class MultiBackendDatabase(params IDataStore[] stores) : IDataStore
{
    public int GetInt(string key) => stores[0].GetInt(key);

    public void SetInt(string key, int value) => Array.ForEach(stores, store => store.SetInt(key, value));

    public string GetString(string key) => stores[0].GetString(key);

    public void SetString(string key, string value) => Array.ForEach(stores, store => store.SetString(key, value));
}
