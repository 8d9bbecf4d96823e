/*
 * Maps IDataStore onto Unity's PlayerPrefs key for key. An absent key reads as 0 or "", which
 * PlayerUtils and UserProvider treat as nothing saved yet.
 */
using UnityEngine;

namespace BrataRen.Framework.Services.Database;

public interface IDataStore : IProvider
{
    int GetInt(string key);
    void SetInt(string key, int value);
    string GetString(string key);
    void SetString(string key, string value);
}

/// <summary>Values in PlayerPrefs, same keys.</summary>
public class PlayerPrefsDB : IDataStore
{
    public int GetInt(string key) => PlayerPrefs.GetInt(key);

    public void SetInt(string key, int value) => PlayerPrefs.SetInt(key, value);

    public string GetString(string key) => PlayerPrefs.GetString(key);

    public void SetString(string key, string value) => PlayerPrefs.SetString(key, value);
}
