/*
 * Configures one slot game by giving the host a list of component types it needs and a list of
 * factories that build concrete components from a service container. Most factories are one-line
 * constructions. The one with real logic builds free spin reel strips: it picks one of two
 * hard-coded reel maps by free spin name, reads the state machine's current spin response, and
 * rewrites certain draw ids when a free spin or respin round is being prepared.
 * Element-controlling entries read that same current response to choose element states for regular
 * play, free spins, respins and recovery, and the state machine hook adds no transitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.AnticipationComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game58;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game113;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game114;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.GameComponentsProviders.Respins;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    /// <summary>
    /// Implements both the plain extension contract and the spin-response state machine extension;
    /// the second contributes only an empty transition list.
    /// </summary>
    public class Game182SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Read only by the anticipation factory, which loads "slot/additional.zip" from it when
        /// that component is built.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Supplies ReelsCount, which sizes the free spin reel arrays, and is passed as is into
        /// both response providers.
        /// </summary>
        private readonly ExtendedSlotGameParams _gameParams;
        /// <summary>
        /// Only its TriggerHandler is read, and only when the epic win popup factory runs.
        /// </summary>
        private ILobbyFacade _lobbyFacade;

        /// <summary>
        /// Arguments are stored as given with no validation, so a null one fails later, inside
        /// whichever factory dereferences it.
        /// </summary>
        public Game182SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            _contentManager = contentManager;
            _gameParams = slotGameParams;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// Mixes interfaces, abstract bases and concrete classes; each Game182-prefixed type listed
        /// here also gets a factory in GetExtensionComponents.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // A new array is returned on each call, so callers can alter it without affecting
            // later calls.
            return new[]
            {
                typeof(FollowIconsTargetResetProvider),
                typeof(Game182FollowIconDrawIdResetProvider),
                typeof(Game182FollowIconsBlankOnRespinsReplacer),
                typeof(Game94StartFreeSpinsPopupProvider),
                typeof(EndFreeSpinsPopupProvider),
                typeof(FreeSpinsCompletionPopupProvider),
                typeof(EpicWinPopupProvider),
                typeof(JackPotWinPopupProvider),
                typeof(JackpotConfiguredBetsController),
                typeof(PersonalJackpotCounterProvider),
                typeof(AbstractIconWithValuesProvider),
                typeof(AbstractIconStopbehaviorProvider),
                typeof(ProgressiveBonusAnimationProvider),
                typeof(IProgressiveBonusActionsProvider),
                typeof(ElementsStateController),
                typeof(Game114RespinController),
                typeof(MultiSceneIconWithValuesProvider),
                typeof(IIconDrawOrderCalculator),
                typeof(SingleSceneIconStopBehaviourProvider),
                typeof(Game114WinCollectProvider),
                typeof(RespinResetIndexesProvider),
                typeof(Game94RebuyFreeSpinsCleaner),
                typeof(Game114RespinIconsPreparatorProvider),
                typeof(SoundConfigurationProvider),
                typeof(GameConfigController),
                typeof(Game182IconsPreprocessor),
                typeof(Game182SlotController),
            };
        }

        /// <summary>
        /// Builds a fresh set of factories on each call; the reel map below is created once per
        /// call and captured by the GameConfigController factory's delegate, which reads it every
        /// time it runs.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Keys are free spin names, and each value holds one draw id list per reel in reel
            // order. Only these two names are recognised, and the delegate below treats any other
            // name, or null, as "free".
            var freeSpinReelsMap = new Dictionary<string, List<List<int>>>()
            {
                {
                    "free",
                    new List<List<int>>
                    {
                        new List<int> // reel1
                        {
                            // Stored as plain draw id sequences of differing lengths; reels two
                            // and three share one sequence, and reel five repeats a single id six
                            // times.
                            5, 7, 11, 3, 7, 10, 8, 7, 9, 9, 12, 2, 5, 8, 6, 2, 12, 7, 4, 4, 11, 11, 6, 5, 9, 8, 4, 12,
                            6, 7, 9, 5, 11, 5, 9, 4, 12, 9, 8, 10,
                        },
                        new List<int> // reel2
                        {
                            7, 6, 12, 2, 7, 7, 11, 12, 9, 6, 4, 4, 6, 9, 6, 7, 3, 8, 6, 12, 7, 9, 3,
                            4, 2, 8, 3, 12, 12, 4, 3, 5, 11, 7, 9, 6, 11, 6, 10, 3,
                        },
                        new List<int> // reel3
                        {
                            7, 6, 12, 2, 7, 7, 11, 12, 9, 6, 4, 4, 6, 9, 6, 7, 3, 8, 6, 12, 7, 9, 3,
                            4, 2, 8, 3, 12, 12, 4, 3, 5, 11, 7, 9, 6, 11, 6, 10, 3,
                        },
                        new List<int> // reel4
                        {
                            9, 5, 5, 12, 4, 7, 11, 4, 12, 4, 2, 5, 5, 9, 4, 11, 5, 9, 12, 12,
                            5, 12, 12, 6, 5, 12, 5, 12, 12, 12, 8, 10, 11, 4, 4, 3, 5, 3, 12, 7,
                        },
                        new List<int> // reel5
                        {
                            21, 21, 21, 21, 21, 21,
                        },
                    }
                },
                {
                    "freeRespin",
                    new List<List<int>>
                    {
                        new List<int> // reel1
                        {
                            // All five respin reels share one strip built only from ids 20 and 13;
                            // when a respin is being prepared, the delegate rewrites each 13 to
                            // 53.
                            20, 13, 13, 13, 13, 13, 20, 13, 20, 13, 20, 13, 20, 13, 20, 13, 20, 13, 13, 13, 20, 13, 13,
                            13, 20, 13, 20, 13, 13, 13, 13, 20,
                        },
                        new List<int> // reel2
                        {
                            20, 13, 13, 13, 13, 13, 20, 13, 20, 13, 20, 13, 20, 13, 20, 13, 20, 13, 13, 13, 20, 13, 13,
                            13, 20, 13, 20, 13, 13, 13, 13, 20,
                        },
                        new List<int> // reel3
                        {
                            20, 13, 13, 13, 13, 13, 20, 13, 20, 13, 20, 13, 20, 13, 20, 13, 20, 13, 13, 13, 20, 13, 13,
                            13, 20, 13, 20, 13, 13, 13, 13, 20,
                        },
                        new List<int> // reel4
                        {
                            20, 13, 13, 13, 13, 13, 20, 13, 20, 13, 20, 13, 20, 13, 20, 13, 20, 13, 13, 13, 20, 13, 13,
                            13, 20, 13, 20, 13, 13, 13, 13, 20,
                        },
                        new List<int> // reel5
                        {
                            20, 13, 13, 13, 13, 13, 20, 13, 20, 13, 20, 13, 20, 13, 20, 13, 20, 13, 13, 13, 20, 13, 13,
                            13, 20, 13, 20, 13, 13, 13, 13, 20,
                        },
                    }
                },

            };

            // Each entry pairs a lookup type with a factory that takes the service container c.
            // The factories are not invoked while this array is built, so no service is resolved
            // and no content is loaded here.
            return new[]
            {
                new ReusableComponent(typeof(IIconResourceProvider),
                    c => c.GetService<IDeviceInfoProvider>().ResPlatform == "wp"
                        ? (IIconResourceProvider)new SingleSceneIconResourceProvider(c,
                            c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("slot/icons_wp8.zip"))
                        : new SingleSceneIconResourceProvider(c,
                            c.GetService<ISlotContentManagerProvider>().GetIconsContentManager())),
                new ReusableComponent(typeof(IIconModelProvider), c => new MultiIconModelProvider(c, false, 60)),
                new ReusableComponent(typeof(IIconResourceProvider),
                    c => new MultiIconResourceProvider(c, c.GetService<ISlotContentManagerProvider>().GetIconsContentManager(),
                        c.GetService<ISlotContentManagerProvider>().GetAdditionalContentManager(), 5)),
                new ReusableComponent(typeof(ISlotGameEngineProvider),
                    c => new Game182ReelsEngineProvider(c, true,
                        new Dictionary<int, int> {{1, 3}}, null, "")),
                new ReusableComponent(typeof(IGameResourcesProvider),
                    c => new SolrivexMobileGameResourcesProvider(c, c.GetService<ISlotContentManagerProvider>(),
                        false, false)),

                new ReusableComponent(typeof(GameConfigController),
                   c => new GameConfigController(c, new Func<string, int[][]>((freeSpinName) =>
                {
                    // Falls back to "free" for null or unknown names. For example, "freeRespin"
                    // stays as is, while null or "bonus" becomes "free", which also rules out the
                    // respin branch below.
                    freeSpinName = freeSpinName != null && freeSpinReelsMap.ContainsKey(freeSpinName) ? freeSpinName : "free";

                    // The response is fetched each time the delegate runs, so the strips follow
                    // the latest spin and not the state at the time the controller was built.
                    GameStateMachine<ISpinResponse> gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
                    var currentResponse = gameStateMachine.CurrentResponse;
                    // When this is false, every later read of FreeSpinsInfo is short-circuited
                    // away, so FreeSpinsInfo is read only during free spins.
                    bool isInsideFreeSpins = currentResponse.IsFreeSpins;
                    // check if it is time to start the respin
                    bool needToStartRespin = currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "finished" && currentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 2 && currentResponse.FreeSpinsInfo.Name == "freeRespin";

                    // check if it is respin that we need to prepare
                    bool isFreeRespin = freeSpinName != "free" && (needToStartRespin || (isInsideFreeSpins &&
                                                                         (currentResponse.FreeSpinsInfo.Event != "finished" && (currentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 2 ||
                                                                          (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.Name == "free")))));

                    // One array per reel. ReelsCount must not exceed the five lists in each map
                    // entry, or the list indexer below throws ArgumentOutOfRangeException; if it
                    // is smaller, the extra reel lists are ignored.
                    int[][] result = new int[_gameParams.ReelsCount][];
                    // The respin branch takes priority over the plain free spin branch.
                    // isFreeRespin needs a name other than "free" (after the fallback, that means
                    // "freeRespin"). It then holds in either of two cases: a respin is about to
                    // start, or the round is unfinished free spins with two groups or with a
                    // "groupSwitched" event named "free". For example, "freeRespin" with Event
                    // "groupSwitched", Name "free" and one group selects this branch.
                    if (isFreeRespin)
                    {
                        for (int i = 0; i < _gameParams.ReelsCount; i++)
                        {
                            // Maps each 13 to 53 and keeps every other id. For example, the respin
                            // strip's opening 20, 13, 13 becomes 20, 53, 53.
                            result[i] = freeSpinReelsMap[freeSpinName][i].Select(drawId => drawId == 13 ? 53 : drawId).ToArray();
                        }
                    }
                    else if (isInsideFreeSpins)
                    {
                        for (int i = 0; i < _gameParams.ReelsCount; i++)
                        {
                            // Maps each 3 to 43 and keeps every other id. For example, the "free"
                            // reel one opening 5, 7, 11, 3 becomes 5, 7, 11, 43. The "freeRespin"
                            // strip has no 3, so reaching this branch with that name returns it
                            // unchanged.
                            result[i] = freeSpinReelsMap[freeSpinName][i].Select(drawId => drawId == 3 ? 43 : drawId).ToArray();
                        }
                    }
                    else
                    {
                        // Reached only outside free spins. The chosen strip is returned without
                        // any id rewriting, even when the name is "freeRespin".
                        for (int i = 0; i < _gameParams.ReelsCount; i++)
                        {
                            // ToArray copies each list, so callers receive fresh arrays and cannot
                            // change the map shared by later calls.
                            result[i] = freeSpinReelsMap[freeSpinName][i].ToArray();
                        }
                    }

                    // Jagged array with one entry per reel; each inner length equals that reel's
                    // strip length in the map.
                    return result;
                }))),

                new ReusableComponent(typeof(IGameStateMachineProvider), c => new Game182GameStateMachineWithCustomFreeSpinsProvider(c)),
                new ReusableComponent(typeof(SoundConfigurationProvider), c => new SoundConfigurationProvider(false, false, true)),
                new ReusableComponent(typeof(IWinLineActionProvider), c => new Game114WinLineActionProvider(c)),
                new ReusableComponent(typeof(IComplexWinLineActionProvider), c => new NWaysLineActionProvider(c, false)),
                new ReusableComponent(typeof(ITotalBetControllerProvider), c => new Game94TotalBetControllerProvider(c)),
                new ReusableComponent(typeof(IIconsNodeProvider), c => new ScissorIconsNodeProvider(c)),
                new ReusableComponent(typeof(IIconDrawOrderCalculator), c => new Game182IconDrawOrderCalculator()),
                new ReusableComponent(typeof(AnticipationAnimationProvider), c => new Game114NoStbAnticipationProvider(c,
                                _contentManager.GetByPath("slot/additional.zip"), true, true)),
                new ReusableComponent(typeof(IStopSlotActionProvider), c => new AnticipationStopSlotActionProvider(c, true, true)),

                new ReusableComponent(typeof(RespinResetIndexesProvider), c => new RespinResetIndexesProviderWithFollowEntitiesSupport(c, true)),
                new ReusableComponent(typeof(Game114WinCollectProvider), c => new Game114WinCollectProvider(c)),
                new ReusableComponent(typeof(FollowIconsTargetResetProvider), c => new FollowIconsTargetResetProvider(c)),

                // single scene icon controller
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), c => new Game114SingleSceneIconStopBehaviourProvider(c, true)),
                new ReusableComponent(typeof(Game114RespinIconsPreparatorProvider), c => new Game114RespinIconsPreparatorProvider(c)),

                new ReusableComponent(typeof(JackpotConfiguredBetsController), c => new JackpotConfiguredBetsController(c)),
                new ReusableComponent(typeof(IInitialReelsProvider), c => new InitialResponseReelsProvider(c, null)),
                new ReusableComponent(typeof(ResponseConverterProvider), c => new JackpotsSpecGroupResponseConverterProvider(c)),
                new ReusableComponent(typeof(Game94RebuyFreeSpinsCleaner), c => new Game94RebuyFreeSpinsCleaner(c, fsMarker: "freeRespin")),
                new ReusableComponent(typeof(ElementsStateController),
                    c => new ElementsStateController(c, new List<ElementControllingEntry>
                    {
                        new ElementControllingEntry(new List<string>{"endFreeSpinsPopup"}, new List<string>{"reel_bg"}, condition:
                            () =>
                            {
                                // Each condition fetches the current response when it is
                                // evaluated, not when this list is built, so it reflects the
                                // latest spin.
                                ISpinResponse response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // Matches any free spin round whose event is "groupSwitched",
                                // whatever its name or group count.
                                return response.IsFreeSpins && response.FreeSpinsInfo.Event == "groupSwitched";
                            }, enteredStates:new List<string>{"fs_recovery"}, exitedStates: null),
                        new ElementControllingEntry(new List<string>{"freeSpinRecovery"}, new List<string>{"reel_bg"}, condition:
                            () =>
                            {
                                ISpinResponse response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // Matches a "free" round that has already used spins. This
                                // separates a resumed round from a fresh one, which the entry with
                                // the UsedCount == 0 test handles.
                                return response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount != 0;
                            }, enteredStates:new List<string>{"fs_recovery"}, exitedStates: null),
                         new ElementControllingEntry(new List<string>{"freeSpinRecovery"}, new List<string>{"reel_bg"}, condition:
                            () =>
                            {
                                ISpinResponse response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // Matches a respin round that carries two free spin groups and
                                // enters "fs_resp_recovery"; the entry below with "freeSpin" in
                                // its first list uses the same condition.
                                return response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.FreeSpinGroups.Count == 2;
                            }, enteredStates:new List<string>{"fs_resp_recovery"}, exitedStates: null),
                        new ElementControllingEntry(new List<string>{"beginFreeSpinsPopup", "freeSpinRecovery"}, new List<string>{"reel_bg"}, condition:
                            () =>
                            {
                                ISpinResponse response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // Needs exactly one group named "free", plus either a "started"
                                // event or zero used spins. For example, a "groupSwitched" event
                                // with UsedCount 0 still matches.
                                return response.IsFreeSpins && response.FreeSpinsInfo.FreeSpinGroups.Count == 1 && response.FreeSpinsInfo.Name == "free" &&
                                       (response.FreeSpinsInfo.Event == "started" || response.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount == 0);
                            }, enteredStates:new List<string>{"fs"}, exitedStates: null),
                        new ElementControllingEntry(new List<string>{"beginFreeSpinsPopup", "freeSpin"}, new List<string>{"reel_bg"}, condition:
                            () =>
                            {
                                ISpinResponse response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // Same test as the "fs_resp_recovery" entry above; only the first
                                // list differs, adding "freeSpin" instead of "freeSpinRecovery".
                                return response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.FreeSpinGroups.Count == 2;
                            }, enteredStates:new List<string>{"fs_resp_recovery"}, exitedStates: null),
                        new ElementControllingEntry(new List<string>{"endFreeSpinsPopup"}, new List<string>{"reel_bg"}, condition:
                            () =>
                            {
                                ISpinResponse response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // && binds tighter than ||, so this reads as ("free" and
                                // "finished") or (two groups and "freeRespin" and "finished"). A
                                // finished "freeRespin" round with one group does not match.
                                return response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event == "finished" ||
                                       response.FreeSpinsInfo.FreeSpinGroups.Count == 2 && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished";
                            }, enteredStates:new List<string>{"end_fs"}, exitedStates: null),
                        new ElementControllingEntry(new List<string>{"endFreeSpinsPopup"}, new List<string>{"table"}, condition:
                            () =>
                            {
                                ISpinResponse response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // True for any regular spin or any finished round, so it overlaps
                                // with the "end_fs" entry above on finished rounds while
                                // addressing "table" instead of "reel_bg".
                                return !response.IsFreeSpins || response.FreeSpinsInfo.Event == "finished";
                            }, enteredStates:new List<string>{"regular"}, exitedStates: null),
                        new ElementControllingEntry(new List<string>{"beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin"}, new List<string>{"table"}, condition:
                            () =>
                            {
                                ISpinResponse response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // Matches free spins of any name other than "freeRespin", and
                                // "freeRespin" only when it has two groups. The one-group respin
                                // case is left to the next entry.
                                return response.IsFreeSpins && (response.FreeSpinsInfo.Name != "freeRespin" || response.FreeSpinsInfo.FreeSpinGroups.Count == 2);
                            }, enteredStates:new List<string>{"fs"}, exitedStates: null),
                        new ElementControllingEntry(new List<string>{"beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin"}, new List<string>{"table", "reel_bg"}, condition:
                            () =>
                            {
                                ISpinResponse response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // The complement of the previous entry within "freeRespin" rounds.
                                // With one group, both "table" and "reel_bg" enter "default"
                                // instead of "fs".
                                return response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.FreeSpinGroups.Count == 1;
                            }, enteredStates:new List<string>{"default"}, exitedStates: null),
                    })),
                new ReusableComponent(typeof(ITotalWinControllerProvider), c => new Game99TotalWinControllerProvider(c)),
                new ReusableComponent(typeof(IResponseProvider<ISpinResponse>), c => new SpinResponseProvider<JackPotsSpecGroupDTO, InternalJackpotsSpecGroup>(c, _gameParams, c.GetService<ISlotsApiService>())),
                new ReusableComponent(typeof(IResponseProvider<ISlotMachineInfo>), c =>
                    new StartGameResponseProvider<JackPotsSpecGroupDTO, InternalJackpotsSpecGroup>(c, _gameParams, c.GetService<ISlotsApiService>())),
                new ReusableComponent(typeof(DynamicDrawOrdersProvider), c => new DynamicDrawOrdersProvider(c)),
                new ReusableComponent(typeof(Game94StartFreeSpinsPopupProvider), c => new Game94StartFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetStartFreeSpinContentManager())),
                new ReusableComponent(typeof(EndFreeSpinsPopupProvider), c => new Game114EndFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager())),
                new ReusableComponent(typeof(FreeSpinsCompletionPopupProvider), c => new FreeSpinsCompletionPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager())),
                new ReusableComponent(typeof(IStopSlotActionProvider), c => new Game114StopSlotActionProvider(c, true, true)),
                new ReusableComponent(typeof(ISpinActionProvider), c => new Game94SpinActionProvider(c, useSounds: true)),
                new ReusableComponent(typeof(BaseSlotSoundController), c => new Game114ReelsEngineSlotSoundController(c,
                    new List<SlotSoundConfigEntry>
                    {
                        new SlotSoundConfigEntry {SoundType = SlotSoundType.Background, SoundState = SoundState.Playing, Trigger = "show"},
                        new SlotSoundConfigEntry {SoundType = SlotSoundType.Background, SoundState = SoundState.Stopped, Trigger = "hide"},
                        new SlotSoundConfigEntry {SoundType = SlotSoundType.Background, SoundState = SoundState.Paused, Trigger = "pause"},
                    })),
                new ReusableComponent(typeof(JackPotWinPopupProvider), c => new Game114SelectiveJackPotPopupProvider(c,
                    c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot").GetById("jackpot.zip"),
                    "scene_mobile.scene", false, true, 0, 2000, 15, "jackpot", true, false)),
                new ReusableComponent(typeof(PersonalJackpotCounterProvider),
                    c => new SpinningPersonalJackpotCounterProvider(c, "jackpot_val_{0}", "jackpot_icon_{0}", "item_\\d+", 10000,
                        false, new List<int> {2, 3}, 8, true, false)),
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider), c => new Game114MultiSceneIconWithValuesProvider(c)),
                new ReusableComponent(typeof(Game114RespinController), c => new Game114RespinController(c)),
                new ReusableComponent(typeof(IFreeSpinsModeProvider), c => new Game58FreeSpinsModeProvider(c, "reel_bg2", "{0}",
                    new[] {"free", "freeRespin"})),
                new ReusableComponent(typeof(EpicWinPopupProvider), c => new EpicWinPopupProvider(c, c.GetService<ISlotContentManagerProvider>()
                        .GetContentManagerByPath("BigWin.zip"), _lobbyFacade.TriggerHandler, "scene_mobile.scene", "sound.scene")),

                new ReusableComponent(typeof(FollowIconsTargetResetProvider), c => new FollowIconsTargetResetProvider(c)),
                new ReusableComponent(typeof(Game182FollowIconDrawIdResetProvider), c => new Game182FollowIconDrawIdResetProvider(c)),
                new ReusableComponent(typeof(Game182IconsPreprocessor), c => new Game182IconsPreprocessor(c)),
                new ReusableComponent(typeof(Game182SlotController), c => new Game182SlotController(c)),
                new ReusableComponent(typeof(Game182FollowIconsBlankOnRespinsReplacer), c => new Game182FollowIconsBlankOnRespinsReplacer(c, true)),
            };
        }

        /// <summary>
        /// Adds no transitions of its own and ignores the given state machine; each call returns a
        /// new empty list.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
