/*
 * Tests drive the game through the engine stubs. StartGame tears down every object, wipes prefs,
 * seeds game_index, runs two frames of a fresh Main and captures the console output. The tests
 * then inspect the shared Entitas pool, the services and the session data. Parallel runs are
 * disabled because every test shares the same static state: the object list, the prefs, the pool
 * and Console output.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using BrataRen;
using BrataRen.DataBinding.UnityComponents;
using BrataRen.Farmest;
using BrataRen.Framework.ConfigABTest;
using Entitas;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameServicesTests;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Covers booting the services, the AB request and the analytics payload.
/// </summary>
public class GameServicesTests
{
    // Starts the game as the example does; returns what it logged.
    internal static string StartGame(int gameIndex)
    {
        // Quit comes before DeleteAll because tearing down the scene saves the game into prefs
        // (Quit_saves_and_leaves_the_pool_empty relies on this), so wiping afterwards makes each
        // start fresh.
        Application.Quit();
        PlayerPrefs.DeleteAll();
        // An index of 0 marks the first game, which is the only one that asks the AB service.
        PlayerPrefs.SetInt("game_index", gameIndex);
        return Log(Restart);
    }

    internal static void Restart()
    {
        new GameObject("Main").AddComponent<Main>();
        // RunFrame gathers its scripts once per call, so a script added during the first frame
        // only gets its Start on the second.
        EngineLoop.RunFrame(0);
        EngineLoop.RunFrame(0);
    }

    internal static string Log(Action action)
    {
        var log = new StringWriter();
        // Debug.Log in the stub writes through Console, so this captures every log line; Console
        // is left pointing at this writer afterwards.
        Console.SetOut(log);
        action();
        return log.ToString();
    }

    /// <summary>
    /// Each call makes a new object in the scene list, so the next StartGame's Quit destroys it.
    /// </summary>
    internal static T Make<T>() where T : Component, new() => new GameObject("ui").AddComponent<T>();

    /// <summary>
    /// Single throws on zero or several matches, so this also asserts that exactly one entity
    /// exists.
    /// </summary>
    internal static Entity Only(Matcher matcher) => Pools.sharedInstance.game.GetGroup(matcher).GetEntities().Single();

    [Fact]
    public void Start_asks_the_ab_service_on_the_first_game_only_and_starts_the_game()
    {
        // Even when the AB check fails, the log shows the game starting.
        Assert.Contains("Checking ab test\nAB Test >>>>>>>>>>>> Game starting from ab test on fail", StartGame(0));
        Assert.True(Only(GameMatcher.Crop).hasView);
        Assert.DoesNotContain("Checking", StartGame(1));
        Assert.True(Only(GameMatcher.Crop).hasView);
    }

    [Fact]
    public void Getters_return_the_services_booted_under_their_types()
    {
        StartGame(1);
        // Each public static method whose name starts with Get is invoked with no arguments, and
        // its result must fit its declared return type, so a null result fails.
        Assert.All(typeof(GameServices).GetMethods().Where(method => method.IsStatic && method.Name.StartsWith("Get")),
            method => Assert.IsAssignableFrom(method.ReturnType, method.Invoke(null, null)));
    }

    [Fact]
    public void Ab_provider_fills_the_variant_from_an_answer_and_fails_on_an_error()
    {
        StartGame(1);
        // A local listener on a fixed port stands in for the AB endpoint.
        var listener = new HttpListener { Prefixes = { "http://127.0.0.1:18765/" } };
        listener.Start();
        var outcome = "";
        void Ask(int status, string answer)
        {
            // The reply is queued before the provider is built, and the assertions straight after
            // the constructor need its request and callbacks to finish before it returns.
            listener.GetContextAsync().ContinueWith(context =>
            {
                context.Result.Response.StatusCode = status;
                context.Result.Response.Close(System.Text.Encoding.UTF8.GetBytes(answer), false);
            });
            new ConfigABTestProvider(new() { abtestEP = "http://127.0.0.1:18765/" },
                GameServices.GetUserService(), GameServices.GetDB(), _ => { }, _ => outcome = "fail", () => outcome = "success");
        }

        // An answer with key price, variant b and config coins 100 must reach the success callback
        // and fill all three values.
        Ask(200, "{\"abTestKey\":\"price\",\"variantKey\":\"b\",\"config\":{\"coins\":\"100\"}}");
        Assert.Equal(("success", "price", "b", "100"), (outcome, ConfigABTestUtil.GetABTestKey(), ConfigABTestUtil.GetABTestVariantKey(), ConfigABTestUtil.ConfigData["coins"]));
        // A 500 status must take the fail callback.
        Ask(500, "{}");
        Assert.Equal("fail", outcome);
    }

    [Fact]
    public void Analytics_event_reads_the_game_index_when_it_is_built()
    {
        StartGame(1);
        // The index is changed after start, so a payload showing 2 proves it is read when the
        // event is built.
        GameServices.GetDB().SetInt("game_index", 2);
        var payload = GameServices.GetAnalytics().SendEvent("test", new());
        Assert.Equal(("YOUR_APPLICATION_ID", "Production", "2"), (payload["application_id"], payload["environment"], payload["game_index"]));
    }
}

public class GameControllerTests
{
    static Pool pool => Pools.sharedInstance.game;

    static CropData Crop() => Only(GameMatcher.Crop).crop.data;

    /// <summary>
    /// Order is crop, building, animal; the int casts truncate.
    /// </summary>
    static (int, int, int) Timers() => ((int)Crop().timer, (int)Only(GameMatcher.Building).building.data.timer, (int)Only(GameMatcher.Animal).animal.data.timer);

    [Fact]
    public void Start_gives_views_under_the_controller_and_each_frame_advances_the_farm()
    {
        StartGame(1);
        // All three views must hang under an object that carries the GameController.
        Assert.Equal(3, pool.GetGroup(GameMatcher.View).GetEntities().Count(entity => entity.view.controller.transform.parent.GetComponent<GameController>() != null));
        pool.ReplaceHarvestAccelerate(10);
        pool.ReplaceSeedBoost(3);
        // With deltaTime 4, each timer reads 4, session duration becomes 4, harvest accelerate
        // falls from 10 to 6, and the seed boost of 3 runs out, so its component is removed.
        EngineLoop.RunFrame(4);
        Assert.Equal(((4, 4, 4), 4f, 6f, false), (Timers(), SessionUtils.sessionData.duration, pool.harvestAccelerate.timer, pool.hasSeedBoost));
    }

    [Fact]
    public void Pause_saves_and_only_a_game_end_or_reward_sends_the_end_event_and_allows_resume()
    {
        StartGame(1);
        SessionUtils.sessionData.endGameType = "endg";
        // An endg end sends session_end with its type, allows a resume and saves a savedTime from
        // the last few seconds.
        Assert.Contains("session_end\",\"parameters\":{\"type\":\"endg\",\"duration", Log(() => EngineLoop.Pause(true)));
        Assert.True(SessionUtils.sessionData.canResumeFromBackground);
        Assert.InRange(JsonConvert.DeserializeObject<GameData>(GameServices.GetDB().GetString("game")).world.savedTime, DateTime.Now.AddSeconds(-5), DateTime.Now);
        SessionUtils.InitSessionData();
        // An interstitial pause neither sends the end event nor allows a resume.
        SessionUtils.sessionData.endGameType = "interstitial";
        Assert.DoesNotContain("session_end", Log(() => EngineLoop.Pause(true)));
        Assert.False(SessionUtils.sessionData.canResumeFromBackground);
        // Pausing and resuming with no session data must not throw.
        SessionUtils.sessionData = null;
        EngineLoop.Pause(true);
        EngineLoop.Pause(false);
    }

    [Fact]
    public void Resume_after_a_game_end_applies_offline_time_and_starts_a_new_session()
    {
        StartGame(1);
        var label = Make<Text>();
        // The blue channel mirrors the session duration, so reading 1 after the resume shows the
        // bindings were re-read once duration was set to 1.
        label.gameObject.AddComponent<TextColorBinding>().Bind(() => new(0, 0, SessionUtils.sessionData.duration, 1));
        pool.ReplaceHarvestAccelerate(100);
        SessionUtils.sessionData.endGameType = "endg";
        EngineLoop.Pause(true);
        // Slightly over 45 s of offline time passes, so harvest accelerate drops from 100 to about
        // 54.99, and the int cast gives 54.
        PlayerUtils.game.world.savedTime = DateTime.Now.AddSeconds(-45);
        ConfigUtils.config.tutorials[4].isCompleted = true;
        SessionUtils.sessionData.duration = 1;
        EngineLoop.Pause(false);
        Assert.Equal((2, 5, (0, 45, 15), 1, 54), (Crop().level, Crop().fruitAmount, Timers(), Only(GameMatcher.Animal).animal.data.amount, (int)pool.harvestAccelerate.timer));
        // The resume starts a new game: game_index goes from 1 to 2, one ad session is counted and
        // the end type is cleared.
        Assert.Equal((2, 1, 1f, ""), (GameServices.GetDB().GetInt("game_index"), GameServices.GetAdManager().sessionCount, label.color.b, SessionUtils.sessionData.endGameType));
        // The session_start event appears on the frame after the resume.
        Assert.Contains("session_start\",\"parameters\":{\"type\":\"newg", Log(() => EngineLoop.RunFrame(0)));
    }

    [Fact]
    public void Quit_saves_and_leaves_the_pool_empty()
    {
        StartGame(1);
        // Three seconds set the crop timer to 3. Quit must save it and empty the pool, and Restart
        // without wiping prefs reloads it.
        EngineLoop.RunFrame(3);
        Application.Quit();
        Assert.Empty(pool.GetGroup(GameMatcher.Crop).GetEntities());
        Restart();
        Assert.Equal(3, Crop().timer);
    }

    [Fact]
    public void Crop_rule_grows_level_one_and_yields_per_interval_up_to_capacity()
    {
        StartGame(1);
        var crop = Crop();
        // An 11 s frame takes level 1 to level 2 with 5 fruit and the timer at 0, and the label
        // shows both.
        EngineLoop.RunFrame(11);
        Assert.Equal((2, 5, 0f, "Level 2: 5"), (crop.level, crop.fruitAmount, crop.timer, Only(GameMatcher.Crop).view.controller.GetComponent<Text>().text));
        // Crop() returns the live data object, so changing its fields steers the next frame
        // directly.
        crop.level = 1;
        crop.hasSeedBoost = true;
        // With the seed boost, level 1 reaches level 3 and adds 5 more fruit, for 10.
        EngineLoop.RunFrame(11);
        Assert.Equal((3, 10), (crop.level, crop.fruitAmount));
        crop.level = 2;
        crop.fruitAmount = 0;
        crop.timer = 5;
        // The values fit one fruit per 10 s at level 2: 5 + 30 = 35 s yields 3 fruit with 5 s
        // left.
        EngineLoop.RunFrame(30);
        Assert.Equal((3, 5f), (crop.fruitAmount, crop.timer));
        // Another 30 s would reach 6 fruit, but the crop stops at its capacity of 5 and the timer
        // resets to 0.
        EngineLoop.RunFrame(30);
        Assert.Equal((5, 0f), (crop.fruitAmount, crop.timer));
    }
}

/// <summary>
/// Each binding test builds components on fresh objects through Make.
/// </summary>
public class BindingTests
{
    /// <summary>
    /// Adds the binding beside the component and binds a fixed value, then returns the component so
    /// its property can be checked.
    /// </summary>
    static TComponent Bound<TComponent, TBinding, TValue>(TValue value) where TComponent : Component, new() where TBinding : BrataRen.DataBinding.ComponentBinding<TComponent, TValue>, new()
    {
        var component = Make<TComponent>();
        component.gameObject.AddComponent<TBinding>().Bind(() => value);
        return component;
    }

    [Fact]
    public void Property_bindings_set_their_component_from_the_bound_value()
    {
        var scroll = Make<ScrollRectSnapBack>();
        scroll.content = Bound<RectTransform, AnchoredPositionBinding, Vector2>(new(1, 2));
        // Both bindings write the same anchored position; the snap-back binding is added later and
        // its value 3,4 is the one kept.
        scroll.gameObject.AddComponent<ScrollRectSnapBackPositionBinding>().Bind(() => new(3, 4));
        Assert.Equal(new(3, 4), scroll.content.anchoredPosition);
        Assert.Equal(new(5, 6), Bound<RectTransform, RectTransformSizeBinding, Vector2>(new(5, 6)).sizeDelta);
        Assert.Equal(new(7, 7, 7), Bound<Transform, ScaleBinding, Vector3>(new(7, 7, 7)).localScale);
        Assert.Equal(8, Bound<AspectRatioFitter, AspectRatioBinding, float>(8).aspectRatio);
        Assert.Equal(new(1, 0, 0, 1), Bound<Image, ImageColorBinding, Color>(new(1, 0, 0, 1)).color);
        Assert.Equal(new(0, 1, 0, 1), Bound<Text, TextColorBinding, Color>(new(0, 1, 0, 1)).color);
    }

    [Fact]
    public void Button_binding_keeps_one_listener_and_none_for_null()
    {
        var clicks = 0;
        var button = Bound<Button, ButtonListenerBinding, Action>(() => clicks++);
        // Binding again replaces the listener instead of adding a second one, so the click counts
        // once; binding null leaves no listener, so the total stays at 1.
        button.GetComponent<ButtonListenerBinding>().Bind(() => () => clicks++);
        button.onClick.Invoke();
        button.GetComponent<ButtonListenerBinding>().Bind(() => null);
        button.onClick.Invoke();
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void Menu_size_binding_hides_the_popup_for_a_frame_then_sets_the_height()
    {
        var menu = Make<RectTransform>();
        var binding = menu.gameObject.AddComponent<CustomBuildingMenuSizeBinding>();
        binding.popupGroup = menu.gameObject.AddComponent<CanvasGroup>();
        binding.content = Make<RectTransform>();
        binding.content.sizeDelta = new(0, 900);
        var size = 400f;
        binding.Bind(() => size);
        // The sum is 0 only when the popup's alpha and the menu height are both 0 right after
        // binding.
        Assert.Equal(0, binding.popupGroup.alpha + menu.sizeDelta.y);
        EngineLoop.RunFrame(0);
        // One frame later the popup shows again and the height takes the bound 400.
        Assert.Equal((1f, 400f), (binding.popupGroup.alpha, menu.sizeDelta.y));
        size = 0;
        UiUtils.UpdateContext();
        EngineLoop.RunFrame(0);
        // A size of 0 makes the height follow the content, so content at 900 gives 1000.
        Assert.Equal(1000, menu.sizeDelta.y);
    }

    [Fact]
    public void Update_context_rereads_every_live_binding()
    {
        var color = new Color(1, 0, 0, 1);
        var live = Make<Image>();
        live.gameObject.AddComponent<ImageColorBinding>().Bind(() => color);
        var destroyed = Make<Image>();
        destroyed.gameObject.AddComponent<ImageColorBinding>().Bind(() => color);
        // The destroyed object's binding is not re-read, so its image keeps the old red.
        UnityEngine.Object.Destroy(destroyed.gameObject);
        color = new(0, 1, 0, 1);
        UiUtils.UpdateContext();
        Assert.Equal((color, new Color(1, 0, 0, 1)), (live.color, destroyed.color));
    }
}
