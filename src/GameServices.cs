/*
 * Sets up the game's services and gives access to them. Initialize registers the configuration
 * contexts, builds a PlayerPrefs-backed data store and a user provider, and boots the
 * ServiceLocator with one provider per type key. It then wires up the user, ad and notification
 * services. When game_index is 0 it starts an A/B test request, and both its success and failure
 * callbacks start the game through Main. The Get methods look services up in the booted locator,
 * so they work only after Initialize.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using BrataRen.Framework.Services.UserService;
using BrataRen.Framework.Services.Database;
using BrataRen.Farmest;
using BrataRen.Framework.Services;
using BrataRen.Framework.Services.Analytics;
using BrataRen.Framework.Services.Advertising;
using BrataRen.Framework.Services.AudioService;
using BrataRen.Framework.Services.StoreSystem;
using BrataRen.Framework.ConfigABTest;
using BrataRen.Framework.Services.GameBackend;

//Init and manage game services
public static class GameServices
{
    /// <summary>
    /// Returns true only when the A/B test request was started, in which case the game is started
    /// by its callbacks.
    /// </summary>
    public static bool Initialize()
    {
        bool initConfigABtest = false;

        // The contexts are built first, before any provider below is created.
        ContextInitializer.Initialize();

        // The store and the user provider are created before booting, so the same instances go
        // into the locator and serve the game_index check and the A/B test.
        IDataStore databaseStore = new MultiBackendDatabase(new PlayerPrefsDB());
     
        IUserService userProvider = new UserProvider();
        userProvider.RegisterProvider(databaseStore);

        var configABtest = new ConfigABTestConfig();
        // Asks only for the A/B assignment; the config endpoint is empty, and the app version and
        // platform identify the client.
        configABtest.requestType = RequestType.ABTEST_ONLY;
        configABtest.configEP = string.Empty;
        configABtest.appVersion = Application.version;
        configABtest.abtestEP = "https://ab.abtest-service.example";
        configABtest.appId = "YOUR_AB_TEST_APP_ID";
        configABtest.platformId = "android";


        // Each key is the type that the matching Get method looks up, so a key and its getter must
        // use the same type.
        ServiceLocator.Boot(new Dictionary<Type, IProvider>
        {
            { typeof(IDataStore),databaseStore},//DataStore provider
            { typeof(IUserService), userProvider },
            { typeof(AnalyticsService), new AnalyticsService() },
            { typeof(IMusicAudio), new AudioProvider() },   //Audio provider
            { typeof(IAdvertising), InitAdProvider() },     //Ad provider
            { typeof(AlarmProvider), new AlarmProvider() },
            { typeof(OrderProvider), new OrderProvider() }, //Selling products provider
            { typeof(AdManager), new AdManager() },
            { typeof(IStore), InitStoreProvider() },
            { typeof(StoreManager), new StoreManager() },
            { typeof(INotification), new NotificationProvider() },
            { typeof(IGameBackendService), new GameBackendService() },
            { typeof(OfferProvider), new OfferProvider() },
            { typeof(DailyChallengeProvider), new DailyChallengeProvider() }
        });



        
        // This wiring runs after boot and goes through the locator: the user service is registered
        // with the booted data store, and the ad service with analytics.
        GetUserService().RegisterProvider(GetDB());
        GetAdService().RegisterProvider(GetAnalytics());

        // Notifications are initialized before they register with the notification service.
        GetNotifications().Init();
        GetNotifications().RegisterNotificationService();
        // game_index goes up when a game ends with endg, so a stored value of 0 means no such
        // ending has been counted yet.
        int gameIndex = databaseStore.GetInt("game_index");
        if (gameIndex == 0)
        {
            Debug.Log("Checking ab test");
            // The provider is created without keeping a reference and reports back only through
            // the three callbacks.
            new ConfigABTestProvider(configABtest, userProvider, databaseStore,
                progress: OnProgress, failAction: OnFail, successAction: OnSuccess);
            initConfigABtest = true;
        }

        return initConfigABtest;
    }

    /// <summary>
    /// Each getter asks the locator for the provider booted under that exact type.
    /// </summary>
    public static IDataStore GetDB()
    {
        return ServiceLocator.Instance.GetService<IDataStore>();
    }

    public static IMusicAudio GetAudioService()
    {
        return ServiceLocator.Instance.GetService<IMusicAudio>();
    }

    public static IUserService GetUserService()
    {
        return ServiceLocator.Instance.GetService<IUserService>();
    }

    public static AnalyticsService GetAnalytics()
    {
        return ServiceLocator.Instance.GetService<AnalyticsService>();
    }

    public static AlarmProvider GetAlarm()
    {
        return ServiceLocator.Instance.GetService<AlarmProvider>();
    }

    public static OrderProvider GetOrders()
    {
        return ServiceLocator.Instance.GetService<OrderProvider>();
    }

    public static IAdvertising GetAdService()
    {
        return ServiceLocator.Instance.GetService<IAdvertising>();
    }

    public static AdManager GetAdManager()
    {
        return ServiceLocator.Instance.GetService<AdManager>();
    }

    public static StoreManager GetStoreManager()
    {
        return ServiceLocator.Instance.GetService<StoreManager>();
    }

    public static INotification GetNotifications()
    {
        return ServiceLocator.Instance.GetService<INotification>();
    }

    public static IStore GetStore()
    {
        return ServiceLocator.Instance.GetService<IStore>();
    }

    /// <summary>
    /// Creates the ad adapter with a banner unit and an interstitial unit list, using the
    /// configured IDs and test-mode flag.
    /// </summary>
    private static IAdvertising InitAdProvider()
    {
        // Initialize your preferred Ad Provider
        return new MoPubAdapter(MoPubAdConfig.IDs, "BANNER", true, new string[] { "INTERSTITIAL" }, testMode: MoPubAdConfig.TestMode);
    }

    public static OfferProvider GetOffers()
    {
        return ServiceLocator.Instance.GetService<OfferProvider>();
    }

    public static DailyChallengeProvider GetDailyChallenge()
    {
        return ServiceLocator.Instance.GetService<DailyChallengeProvider>();
    }

    /// <summary>
    /// Builds the store adapter from a default StoreConfig.
    /// </summary>
    private static IStore InitStoreProvider()
    {
        // Initialize your preferred Store Provider
        return new AndroidStoreAdapter(new StoreConfig());
    }

    /// <summary>
    /// When an A/B test is active, each config value is stored in the database as a string, along
    /// with the test key and variant key, before the game starts; otherwise the game starts with
    /// nothing stored.
    /// </summary>
    private static void OnSuccess()
    {
        if (ConfigABTestUtil.IsABTesting == true)
        {
           foreach(var configData in ConfigABTestUtil.ConfigData)
            {
                Debug.Log("AB Test >>>>>>>>>>>> Key:" + configData.Key +"Value:"+ configData.Value);
                GameServices.GetDB().SetString(configData.Key, configData.Value.ToString());
            }

            Debug.Log("AB Test >>>>>>>>>>>> Key: " + ConfigABTestUtil.GetABTestKey() + "\t Value: " + ConfigABTestUtil.GetABTestVariantKey());
            GameServices.GetDB().SetString("abtestkey", ConfigABTestUtil.GetABTestKey());
            GameServices.GetDB().SetString("abtestvariantkey", ConfigABTestUtil.GetABTestVariantKey());
            Debug.Log("AB Test >>>>>>>>>>>> Game starting from ab test on success with ab testing");
            Main.GetInstance().StartGame();
        }
        else {
            Debug.Log("AB Test >>>>>>>>>>>> Game starting from ab test on success no ab testing");
            Main.GetInstance().StartGame(); }
    }

    /// <summary>
    /// A failed A/B request still starts the game, and the exception is not inspected.
    /// </summary>
    private static void OnFail(Exception message)
    {
        
        Debug.Log("AB Test >>>>>>>>>>>> Game starting from ab test on fail");
        Main.GetInstance().StartGame();
    }

    /// <summary>
    /// Progress reports are ignored.
    /// </summary>
    private static void OnProgress(float progress)
    {
        
    }
}
