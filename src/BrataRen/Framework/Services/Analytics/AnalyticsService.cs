/*
 * Reads the analytics context once, at construction, so that context must already be ended. Each
 * SendEvent then builds a payload of the event name, parameters, application id and environment
 * text, logs it as JSON and returns it.
 */
using System;
using System.Collections.Generic;
using BrataRen.Framework.Context;
using Newtonsoft.Json;
using UnityEngine;

namespace BrataRen.Framework.Services.Analytics;

/// <summary>Builds analytics events and logs them.</summary>
public class AnalyticsService : IProvider
{
    readonly Dictionary<string, object> _context = ContextBuilder.GetContext(AnalyticsServiceConstants.CONTEXT_NAME);

    public Dictionary<string, object> SendEvent(string eventName, Dictionary<string, object> parameters)
    {
        var payload = new Dictionary<string, object>
        {
            { "event", eventName },
            { "parameters", parameters },
            { AnalyticsServiceConstants.APPLICATION_ID, _context[AnalyticsServiceConstants.APPLICATION_ID] },
            { AnalyticsServiceConstants.ENVIRONMENT, _context[AnalyticsServiceConstants.ENVIRONMENT].ToString() }
        };
        // Extras are called at send time; an extra whose key matches a fixed entry, such as event,
        // replaces that entry.
        foreach (var extra in (Dictionary<string, Func<string>>)_context[AnalyticsServiceConstants.PAYLOAD_EXTRAS])
            payload[extra.Key] = extra.Value();
        Debug.Log("Analytics event: " + JsonConvert.SerializeObject(payload));
        return payload;
    }
}
