/*
 * Drives the Entitas game loop and reacts to the app's lifecycle. Awake creates a SaveManager,
 * Start builds and initializes the systems on the shared pool's game context, and each Update adds
 * the frame time to the session duration and then runs Execute and Cleanup. On pause it saves
 * player and world data and, for some end-of-game types, marks the session resumable. On resume it
 * moves crops, buildings, animals and boost timers forward by the seconds spent away. OnDestroy
 * saves, then tears the systems and the pool down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using UnityEngine.Assertions;

namespace BrataRen.Farmest
{
    public class GameController : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Start from createSystems and used by Update and OnDestroy.
        /// </summary>
        Systems _systems;

        /// <summary>
        /// Created in Awake on its own new GameObject, so it exists before this component's Start,
        /// and it is saved in OnDestroy.
        /// </summary>
        public SaveManager saveManager { get; private set; }

        void Awake()
        {
            saveManager = new GameObject("SaveManager").AddComponent<SaveManager>();
        }

        void Start()
        {
            _systems = createSystems(Pools.sharedInstance);
            _systems.Initialize();
        }

        /// <summary>
        /// Wraps the game systems in one Feature, and they run in the order added, so the tick
        /// increment comes first and entity destruction comes last in each Execute.
        /// </summary>
        Systems createSystems(Pools pools)
        {
            var systems = new Feature("Systems");

            systems.Add(pools.game.CreateSystem(new IncrementTickSystem()));
            systems.Add(pools.game.CreateSystem(new InitializeGameSystem()));
            systems.Add(pools.game.CreateSystem(new ViewSystem(transform)));
            systems.Add(pools.game.CreateSystem(new AddObjectNameSystem()));
            systems.Add(pools.game.CreateSystem(new SelectionSystem()));
            systems.Add(pools.game.CreateSystem(new MergeHighlightSystem()));
            systems.Add(pools.game.CreateSystem(new PositionSystem()));
            systems.Add(pools.game.CreateSystem(new ScaleSystem()));
            systems.Add(pools.game.CreateSystem(new AngleSystem()));
            systems.Add(pools.game.CreateSystem(new PlacementSystem()));
            systems.Add(pools.game.CreateSystem(new MergeSystem()));
            systems.Add(pools.game.CreateSystem(new CropSystem()));
            systems.Add(pools.game.CreateSystem(new BuildingSystem()));
            systems.Add(pools.game.CreateSystem(new AnimalSystem()));
            systems.Add(pools.game.CreateSystem(new HarvestAccelerateSystem()));
            systems.Add(pools.game.CreateSystem(new SeedBoostSystem()));
            systems.Add(pools.game.CreateSystem(new HarvestSystem()));
            systems.Add(pools.game.CreateSystem(new ComposterSystem()));
            systems.Add(pools.game.CreateSystem(new HarvestParticleSystem()));
            systems.Add(pools.game.CreateSystem(new ParticleDestroySystem()));
            systems.Add(pools.game.CreateSystem(new FlyingSeedSystem()));
            systems.Add(pools.game.CreateSystem(new DailyChallengeSystem()));
            systems.Add(pools.game.CreateSystem(new DestroyEntitySystem()));
            return systems;
        }

        void Update()
        {
            SessionUtils.IncreaseDuration(Time.deltaTime);
            _systems.Execute();
            _systems.Cleanup();
        }

        void OnApplicationPause(bool isPaused)
        {
            // Player and world data are saved only while a session exists.
            if (isPaused)
            {
                if (SessionUtils.sessionData != null)
                {
                    PlayerUtils.Save();
                    WorldUtils.Save();
                    
                }


                // Only endg and rewarded endings send the end event and set the flag that lets the
                // resume branch below do its catch-up.
                if (SessionUtils.sessionData != null && (SessionUtils.sessionData.endGameType.Equals("endg") || SessionUtils.sessionData.endGameType.Equals("rewarded")))
                {
                   AnalyticsUtils.SendEndEvent(SessionUtils.sessionData.endGameType);
                   SessionUtils.sessionData.canResumeFromBackground = true;
                }
            }
            else
            {
                // Catch-up happens only if the pause branch set canResumeFromBackground.
                if (SessionUtils.sessionData != null && SessionUtils.sessionData.canResumeFromBackground)
                {

                    // An endg ending counts as a finished game: game_index goes up by one, for
                    // example from 3 to 4, and the ad manager is told that a new session begins.
                    if (SessionUtils.sessionData.endGameType.Equals("endg"))
                    {
                        int gameIndex = GameServices.GetDB().GetInt("game_index");
                        gameIndex++;
                        GameServices.GetDB().SetInt("game_index", gameIndex);

                        GameServices.GetAdManager().OnNewSession();
                    }

                    // The start event is sent one frame later through a coroutine.
                    StartCoroutine(SendEventsAfterOneFrame(SessionUtils.sessionData.endGameType));
                    // Offline seconds are the wall-clock time since the world's savedTime; 90
                    // seconds away adds 90 to every timer below.
                    var offlineTime = (float)(DateTime.Now - PlayerUtils.game.world.savedTime).TotalSeconds;
                    // Only crop, building and animal entities that have a view are moved forward.
                    var crops = Pools.sharedInstance.game.GetGroup(Matcher.AllOf(GameMatcher.Crop, GameMatcher.View)).GetEntities();
                    var buildings = Pools.sharedInstance.game.GetGroup(Matcher.AllOf(GameMatcher.Building, GameMatcher.View)).GetEntities();
                    var animals = Pools.sharedInstance.game.GetGroup(Matcher.AllOf(GameMatcher.Animal, GameMatcher.View)).GetEntities();
                    

                    Debug.Log("Game continue with: " + offlineTime + " extra seconds");
                    foreach (var cropEntity in crops)
                    {
                        AddTimeForCrops(cropEntity, offlineTime);
                    }
                    foreach (var buildingEntity in buildings)
                    {
                        BuildingUtils.AddTimeForBuildings(buildingEntity, offlineTime);
                    }

                    foreach (var animalEntity in animals)
                    {
                        AnimalUtils.AddTimeForAnimals(animalEntity, offlineTime);
                    }

                    if (Pools.sharedInstance.game.hasHarvestAccelerate)
                    {
                        // Boost timers are reduced by the full offline time.
                        Pools.sharedInstance.game.ReplaceHarvestAccelerate(Pools.sharedInstance.game.harvestAccelerate.timer - offlineTime);
                    }

                    if (Pools.sharedInstance.game.hasSeedBoost)
                    {
                        Pools.sharedInstance.game.ReplaceSeedBoost(Pools.sharedInstance.game.seedBoost.timer - offlineTime);
                    }

                    // The UI context is refreshed only once tutorial entry 4 is completed.
                    if (ConfigUtils.config.tutorials[4].isCompleted)
                        UiUtils.UpdateContext();
                    // Session data is set up again last, after the code above has read
                    // endGameType.
                    SessionUtils.InitSessionData();
                }
            }
        }


        /// <summary>
        /// Waits one frame, then maps the ending type to a start event name; any other type sends
        /// nothing.
        /// </summary>
        IEnumerator SendEventsAfterOneFrame(string endGameType)
        {
            yield return null;
            if (endGameType.Equals("endg"))
            {
                AnalyticsUtils.SendStartEvent("newg");
            } else
            if (endGameType.Equals("rewarded"))
            {
                AnalyticsUtils.SendStartEvent("from_rewarded");
            } else
            if (endGameType.Equals("interstitial"))
            {
                AnalyticsUtils.SendStartEvent("from_interstitial");
            }
        }

        /// <summary>
        /// Moves one crop forward by timeDiff seconds. The config arrays are indexed by level minus
        /// one, so the level must be at least 1. At level 1, crossing the interval raises the crop
        /// one level (two with seed boost), resets its timer and fills it to the new level's
        /// capacity. At higher levels it adds one yield for the first interval and one more for
        /// each further whole interval, capped at capacity.
        /// </summary>
        internal static void AddTimeForCrops(Entity entity, float timeDiff)
        {
            var id = entity.crop.data.id;
            var level = entity.crop.data.level - 1;
            var yield = CropUtils.GetCropConfig(id).yield[level];
            var yieldInterval = CropUtils.GetCropConfig(id).yieldInterval[level];
            var capacity = CropUtils.GetCropConfig(id).capacity[level];

            // The test is strictly greater, so reaching exactly the interval only advances the
            // timer.
            if (entity.crop.data.timer + timeDiff > yieldInterval)
            {
                if (entity.crop.data.level == 1)
                    {
                    entity.crop.data.level += entity.crop.data.hasSeedBoost ? 2 : 1;
                    entity.crop.data.timer = 0;
                    capacity = CropUtils.GetCropConfig(id).capacity[entity.crop.data.level - 1];
                    entity.crop.data.fruitAmount = capacity;
                }
                else
                {
                    // With timer 5, timeDiff 30, interval 10, yield 2, capacity 20 and fruit 3:
                    // newTimer is 25, newYield is 2 + 2*2 = 6, fruit becomes 9 and the timer
                    // becomes 25 % 10 = 5.
                    var newTimer = entity.crop.data.timer + timeDiff - yieldInterval;
                    var newYield = yield + ((int)(newTimer / yieldInterval) * yield);
                    entity.crop.data.fruitAmount = Mathf.Clamp(entity.crop.data.fruitAmount + newYield, 0, capacity);
                    if (entity.crop.data.fruitAmount == capacity)
                    {
                        // A full crop keeps its timer at zero instead of carrying over the
                        // leftover time.
                        entity.crop.data.timer = 0;
                    }
                    else
                    {
                        entity.crop.data.timer = newTimer % yieldInterval;
                    }
                }
            }
            else
            {
                entity.crop.data.timer += timeDiff;
            }

            // Refreshes the crop's visuals to match the changed data.
            entity.view.controller.gameObject.GetComponent<CropViewController>().UpdateVisual();
        }

        /// <summary>
        /// Saves first, while game state still exists, then tears down the systems, cancels all
        /// tweens, clears reactive systems and component pools, and resets the shared game context.
        /// </summary>
        void OnDestroy()
        {
            saveManager.Save();
            _systems.TearDown();
            LeanTween.cancelAll(true);
            _systems.ClearReactiveSystems();
            Pools.sharedInstance.game.ClearComponentPools();
            Pools.sharedInstance.game.Reset();
        }
    }
}
