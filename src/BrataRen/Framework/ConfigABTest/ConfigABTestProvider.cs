/*
 * Runs the whole A/B request inside the constructor as one blocking GET with a five-second
 * timeout, with the app, platform, version and user id in the query. Any exception, including a
 * non-success status or bad JSON, goes to failAction and leaves ConfigABTestUtil unchanged.
 * Otherwise the keys and config are stored, progress gets 1 and successAction runs.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using BrataRen.Framework.Services.Database;
using BrataRen.Framework.Services.UserService;
using Newtonsoft.Json.Linq;

namespace BrataRen.Framework.ConfigABTest;

/// <summary>Asks the A/B service for the user's variant.</summary>
public class ConfigABTestProvider
{
    public ConfigABTestProvider(ConfigABTestConfig config, IUserService userService, IDataStore dataStore,
        Action<float> progress, Action<Exception> failAction, Action successAction)
    {
        JObject answer;
        try
        {
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
            var response = client.Send(new(HttpMethod.Get,
                $"{config.abtestEP}?appId={config.appId}&platform={config.platformId}&version={config.appVersion}&userId={userService.GetUserId()}"));
            answer = JObject.Parse(response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result);
        }
        catch (Exception e)
        {
            failAction(e);
            return;
        }
        // A missing key becomes "", which IsABTesting reads as no test.
        ConfigABTestUtil.abTestKey = (string)answer["abTestKey"] ?? "";
        ConfigABTestUtil.variantKey = (string)answer["variantKey"] ?? "";
        ConfigABTestUtil.ConfigData = answer["config"]?.ToObject<Dictionary<string, object>>() ?? [];
        progress(1);
        successAction();
    }
}
