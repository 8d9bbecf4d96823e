/*
 * Registers two named configuration contexts through ContextBuilder. The analytics context holds
 * the environment, the application id, the event tokens and the custom event token map, along with
 * the payload extras and the buffer type; the backend context names the adapter to use.
 * GameServices.Initialize calls this before it builds its providers.
 */
using System;
using System.Collections.Generic;
using BrataRen.Framework.ConfigABTest;
using BrataRen.Framework.Context;
using BrataRen.Framework.Services.Analytics;
using BrataRen.Framework.Services.GameBackend;
using UnityEngine;

public static class ContextInitializer
{
    public static void Initialize()
    {
        // Payload extras map each key to a function, so game_index is read each time the function
        // is invoked rather than being fixed here.
        var adInfo = new Dictionary<string, Func<string>>
        {
            { "game_index", getGameIndex },
        };

        ContextBuilder.Create()
            .BeginContext(AnalyticsServiceConstants.CONTEXT_NAME)
                .PutData(AnalyticsServiceConstants.ENVIRONMENT, BrataRen.Framework.Services.Analytics.Environment.Production, false)
                .PutData(AnalyticsServiceConstants.APPLICATION_ID, "YOUR_APPLICATION_ID", false)
                .PutData(AnalyticsServiceConstants.ADJUST_APP_TOKEN, "YOUR_ADJUST_APP_TOKEN", false)
                .PutData(AnalyticsServiceConstants.ADJUST_ATTRIBUTION_EVENT_TOKEN, string.Empty, false)
                .PutData(AnalyticsServiceConstants.ADJUST_REVENUE_EVENT_TOKEN, "YOUR_ADJUST_REVENUE_EVENT_TOKEN", false)
                .PutData(AnalyticsServiceConstants.ADJUST_CUSTOM_EVENT_TOKEN_MAP, new Dictionary<string, string>()
                {
                    { "event_day_7", "YOUR_ADJUST_EVENT_DAY_7_TOKEN" },
                    { "event_day_30", "YOUR_ADJUST_EVENT_DAY_30_TOKEN" },
                    { "event_first_purchase", "YOUR_ADJUST_EVENT_FIRST_PURCHASE_TOKEN" },
                    { "event_tutorial_complete", "YOUR_ADJUST_EVENT_TUTORIAL_COMPLETE_TOKEN" }
                }, false)
                .PutData(AnalyticsServiceConstants.PAYLOAD_EXTRAS, adInfo, false)
                .PutData(AnalyticsServiceConstants.BUFFER_TYPE, BufferType.ASYNC, false)
                .EndContext();

        ContextBuilder.Create()
            .BeginContext("Context_GameBackend")
                .PutData("gameBackendAdapter", "Gamesparks", true)
                .EndContext();
    }
    
    /// <summary>
    /// Reads game_index directly from PlayerPrefs, returning "0" when the key is absent.
    /// </summary>
    private static string getGameIndex()
    {
        return PlayerPrefs.GetInt("game_index", defaultValue: 0).ToString();
    }
}
