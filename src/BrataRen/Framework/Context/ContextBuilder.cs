/*
 * Chains BeginContext, PutData and EndContext to build a dictionary and store it by name in a
 * static table. PutData before any BeginContext throws, and ending a name twice keeps only the
 * latest data. GetContext throws for a name that was never ended.
 */
using System.Collections.Generic;

namespace BrataRen.Framework.Context;

/// <summary>Builds named settings contexts.</summary>
public class ContextBuilder
{
    static readonly Dictionary<string, Dictionary<string, object>> contexts = [];

    string _name;
    Dictionary<string, object> _data;

    public static ContextBuilder Create() => new();

    public ContextBuilder BeginContext(string name)
    {
        _name = name;
        _data = [];
        return this;
    }

    // Nothing in this code reads the flag.
    public ContextBuilder PutData(string key, object value, bool flag)
    {
        _data[key] = value;
        return this;
    }

    public void EndContext() => contexts[_name] = _data;

    public static Dictionary<string, object> GetContext(string name) => contexts[name];
}
