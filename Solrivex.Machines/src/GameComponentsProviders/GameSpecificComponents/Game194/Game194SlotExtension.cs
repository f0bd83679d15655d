/*
 * Assembles the game-194 slot out of reusable components. The constructor keeps the game
 * parameters and the lobby facade. GetInitialRequiredTypes names the component types the extension
 * asks for up front. GetExtensionComponents maps each lookup type to a factory that receives the
 * container and builds the concrete object, often a class from another game's namespace or a
 * Game194 subclass. Factories read _slotParams and _lobbyFacade only when they run, so the stored
 * fields must be set first. Much of the table drives free-spin scenery through predicates that
 * read the current spin response each time they are evaluated.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.CollapseGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.EpicWinPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.DynamicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194.SlotActions;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.GameComponentsProviders.Respins;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Content;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.Scripts;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194
{
    /// <summary>
    /// Implements the slot-extension contract for spin responses. It holds only its constructor
    /// arguments and creates everything else through the factory lambdas returned by
    /// GetExtensionComponents.
    /// </summary>
    public class Game194SlotExtension : ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Read by the reels-config, spin-response and start-response factories, and through
        /// WaysCount by the total-win controller factory. These reads happen when a factory runs,
        /// not when the extension is constructed.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Supplies TriggerHandler to the manual epic-win popup factory.
        /// </summary>
        private readonly ILobbyFacade _lobbyFacade;

        /// <summary>
        /// Only stores references and checks nothing. A null slotParams or lobbyFacade would
        /// surface later, when a factory dereferences it through WaysCount or TriggerHandler.
        /// </summary>
        public Game194SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// Returns a new array on each call. Every listed type except ScatterGameProvider also has
        /// a factory in GetExtensionComponents. Where the entry is an interface or base type, such
        /// as IThorFeatureProvider or MultiSceneIconWithValuesProvider, the object behind it is
        /// whatever that factory builds.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof(Game194SlotController),
                typeof(ReelCollapseMonitor),
                typeof(Game178SlotController),
                typeof(ElementsStateController),
                typeof(MultiSceneIconWithValuesProvider),
                typeof(Game178CollapseAnimationProvider),
                typeof(Game178LightningFeatureProvider),
                typeof(IThorFeatureProvider),
                typeof(Game178FsMultPanelController),
                typeof(FollowIconsTargetResetProvider),
                typeof(ScatterGameProvider),
                typeof(Game194ResponsePreprocessor),
                typeof(Game184RespinCounterController),
                typeof(Game194PreFreeSpinsFeatureProvider)
            };
        }

        /// <summary>
        /// Builds the registration table. Each ReusableComponent pairs a lookup type with a factory
        /// lambda. The lambda's parameter c is the component container, and the factory uses
        /// c.GetService to fetch collaborators such as ISlotsApiService,
        /// ISlotContentManagerProvider or the game state machine provider. The lookup type and the
        /// built type often differ. Other components ask for the key, and the factory alone decides
        /// which implementation answers, for example Game194AnticipationProvider behind the
        /// Game178AnticipationProvider key.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Several numeric settings tie entries together. Icon 22 is the test in both the
            // Wonder Woman feature predicate and the lightning predicate. The lightning map sends
            // 22 to 12, while the response preprocessor maps 12 to 22. IRespinCounter has its own
            // factory, which creates a separate Game178FsMultPanel object from the one built under
            // the Game178FsMultPanel key. The spin-response provider starts with an empty list of
            // post-spin updaters.
            return new[]
            {
                // Custom anticipation provider.
                new ReusableComponent(typeof(Game178AnticipationProvider), c => new Game194AnticipationProvider(c)),

                new ReusableComponent(typeof(NewIconsReelsReelCollapseMonitor), c => new NewIconsReelsReelCollapseMonitor(c)),
                new ReusableComponent(typeof(ReelCollapseMonitor), c => new ReelCollapseMonitor(c)),

                // payItem controller with dim animation for special icon
                new ReusableComponent(typeof(Game162PayItemController), c => new Game178PayItemController(c)),

                new ReusableComponent(typeof(Game178FsMultPanel), c => new Game178FsMultPanel(c)),
                new ReusableComponent(typeof(Game178FsMultPanelController), c => new Game178FsMultPanelController(c, true)),

                new ReusableComponent(typeof(Game178SymbolPriceHelper), c => new Game178SymbolPriceHelper(c)),

                // Custom feature provider with a new popup.
                new ReusableComponent(typeof(IThorFeatureProvider), c => new Game194WonderWomanFeatureProvider(c, icon => icon == 22)),
                
                new ReusableComponent(typeof(Game178TumbleWin), c => new Game178TumbleWin(c, true)),
                new ReusableComponent(typeof(ITotalWinHolderProvider), c => new TotalWinHolderProvider(c)),

                // Custom slot controller with game disable logic.
                new ReusableComponent(typeof(Game178SlotController), c => new Game178SlotController(c)),

                // Custom provider with 3 state animation for icons.
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider), c => new Game194ExtendedMultiSceneIconWithValuesProvider(c)),

                new ReusableComponent(typeof(Game178CollapseAnimationProvider), c => new Game178CollapseAnimationProvider(c, true, true, true)),

                // Fall delay logic for freeSpins.
                new ReusableComponent(typeof(IFallDelayLogicProvider), c => new Game178FallDelayLogicProvider(c)),

                // Game configuration.
                new ReusableComponent(typeof(IReelsConfigProvider), c => new FreeFallReelsConfigProviderWithOffset(c, _slotParams)),
                // updated spin response
                new ReusableComponent(typeof(IResponseProvider<ISpinResponse>),
                    c => new SpinResponseWithUpdatersProvider<CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(c, _slotParams, c.GetService<ISlotsApiService>(), new List<IPostSpinUpdaterComponent>())),
                new ReusableComponent(typeof(IGameConfigProvider), c => new CollapsingGameConfigProvider(c, c.GetService<ISlotContentManagerProvider>())),
                // updated start response
                new ReusableComponent(typeof(IResponseProvider<ISlotMachineInfo>),
                    c => new StartGameResponseProvider<CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(c, _slotParams, c.GetService<ISlotsApiService>())),
                new ReusableComponent(typeof(IIconsSoundModelProvider), c => new FreeFallIconsSoundModelProvider(c)),

                
                new ReusableComponent(typeof(SoundConfigurationProvider), c => new SoundConfigurationProvider(false)),

                new ReusableComponent(typeof(ResponseConverterProvider), c => new CollapseResponseConverterProvider(c)),

                new ReusableComponent(typeof(ISoundPlayer), c => new SoundPlayer(c)),

                new ReusableComponent(typeof(Game178MultiplierFeatureProvider), c => new Game178MultiplierFeatureProvider(c)),
                new ReusableComponent(typeof(ITotalWinControllerProvider), c => new Game178TotalWinControllerWithDynamicWinProvider(c, _slotParams.WaysCount)), // must be defined before lastCollapseScenePlayerProvider

                // single scene custom icon behavior
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
                    c => new Game194NewIconsCollapsingStopBehaviourProvider(c, null, true)),

                // Lighting feature override
                new ReusableComponent(typeof(Game178LightningFeatureProvider), c => new Game178LightningFeatureProvider(c, icon => icon == 22,
                    new Dictionary<int, int>
                    {
                        { 22, 12 },
                    }, false, false)),

                new ReusableComponent(typeof(EpicWinPopupProvider), c => new ManualEpicWinPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"), _lobbyFacade.TriggerHandler, "scene_mobile.scene", "sound.scene", true, false, false)),

                new ReusableComponent(typeof(ElementsStateController), c => new ElementsStateController(c,
                    new List<ElementControllingEntry>
                    {
                        new ElementControllingEntry(new List<string>
                        {
                            "endFreeSpinsPopup"
                        }, new List<string>
                        {
                            "reel_bg"
                        }, null, new List<string> {"fs"}, () =>
                        {
                            // Each predicate fetches the state machine from the container on every
                            // evaluation. It therefore sees the response current at that moment
                            // rather than one captured when the factory ran.
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // The short-circuiting && keeps FreeSpinsInfo from being read outside
                            // free spins. This is true only for a free-spin response whose event
                            // is groupSwitched.
                            return response.IsFreeSpins && response.FreeSpinsInfo.Event == "groupSwitched";
                        }),
                        new ElementControllingEntry(new List<string>
                        {
                            "freeSpinRecovery"
                        }, new List<string>
                        {
                            "reel_bg"
                        }, null, new List<string> {"fs"}, () =>
                        {
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // Covers recovery in the middle of a non-freeRespin run that has
                            // already used at least one spin. The later
                            // beginFreeSpinsPopup/freeSpinRecovery entry takes the UsedCount == 0
                            // side of the same run.
                            return response.IsFreeSpins && response.FreeSpinsInfo.Name != "freeRespin" && response.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount != 0;
                        }),
                        new ElementControllingEntry(new List<string>
                        {
                            "freeSpinRecovery"
                        }, new List<string>
                        {
                            "reel_bg"
                        }, null, new List<string> {"fs"}, () =>
                        {
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // Uses the same test as the beginFreeSpinsPopup/freeSpin entry further
                            // down. A freeRespin run with exactly two groups keeps the fs set on
                            // recovery, while one group falls to the last entry, which uses
                            // default.
                            return response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.FreeSpinGroups.Count == 2;
                        }),
                        new ElementControllingEntry(new List<string>
                        {
                            "beginFreeSpinsPopup",
                            "freeSpinRecovery"
                        }, new List<string>
                        {
                            "reel_bg"
                        }, null, new List<string> {"fs"}, () =>
                        {
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // Example: with Count 1, a name other than freeRespin, Event started
                            // and UsedCount 3, the result is true through the Event test. With any
                            // other event and UsedCount 0, it is also true. With Count 2, it is
                            // false whatever the other fields hold.
                            return response.IsFreeSpins && response.FreeSpinsInfo.FreeSpinGroups.Count == 1 &&
                                   response.FreeSpinsInfo.Name != "freeRespin" && (response.FreeSpinsInfo.Event == "started" || response.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount == 0);
                        }),
                        new ElementControllingEntry(new List<string>
                        {
                            "beginFreeSpinsPopup",
                            "freeSpin"
                        }, new List<string>
                        {
                            "reel_bg"
                        }, null, new List<string> {"fs"}, () =>
                        {
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // This is the freeRespin counterpart of the entry above. With two
                            // groups, the begin popup and normal spin states both use fs.
                            return response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.FreeSpinGroups.Count == 2;
                        }),
                        new ElementControllingEntry(new List<string>
                        {
                            "endFreeSpinsPopup"
                        }, new List<string>
                        {
                            "reel_bg"
                        }, null, new List<string> {"default"}, () =>
                        {
                            // The early return guards the whole expression below. That expression
                            // contains ||, so a leading IsFreeSpins && term would not stop the
                            // right-hand side from reading FreeSpinsInfo when not in free spins.
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // A base-game response never selects this default entry.
                            if (!response.IsFreeSpins)
                            {
                                return false;
                            }

                            // Because && binds tighter than ||, this reads as (not freeRespin and
                            // finished) or (two groups and freeRespin and finished). Example: a
                            // freeRespin run with one group and Event finished gives false on the
                            // left because of its name, and false on the right because of its
                            // count.
                            return response.FreeSpinsInfo.Name != "freeRespin" && response.FreeSpinsInfo.Event == "finished" || response.FreeSpinsInfo.FreeSpinGroups.Count == 2 && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished";
                        }, false, null, 600),
                        new ElementControllingEntry(new List<string>
                        {
                            "freeSpinRecovery",
                            "freeSpin",
                            "endScatter"
                        }, new List<string>
                        {
                            "reel_bg"
                        }, null, new List<string> {"fs"}, () =>
                        {
                            // Each callback reads CurrentResponse afresh, as in the entries above.
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // This matches every free-spin response except a freeRespin run whose
                            // group count is not 2. For example, a freeRespin with one group fails
                            // here and is handled by the final entry.
                            return response.IsFreeSpins && (response.FreeSpinsInfo.Name != "freeRespin" || response.FreeSpinsInfo.FreeSpinGroups.Count == 2);
                        }),
                        new ElementControllingEntry(new List<string>
                        {
                            "beginFreeSpinsPopup"
                        }, new List<string>
                        {
                            "reel_bg"
                        }, null, new List<string> {"fs"}, () =>
                        {
                            // The response is again read at evaluation time.
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // The predicate matches the entry above, but it applies to
                            // beginFreeSpinsPopup alone. It also passes the same trailing
                            // arguments as the endFreeSpinsPopup/default entry.
                            return response.IsFreeSpins && (response.FreeSpinsInfo.Name != "freeRespin" || response.FreeSpinsInfo.FreeSpinGroups.Count == 2);
                        }, false, null, 600),
                        new ElementControllingEntry(new List<string>
                        {
                            "beginFreeSpinsPopup",
                            "freeSpinRecovery",
                            "freeSpin"
                        }, new List<string>
                        {
                            "reel_bg"
                        }, null, new List<string> {"default"}, () =>
                        {
                            // This is the last entry in the ElementsStateController list.
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // This is the counterpart of the Count == 2 freeRespin entries. A
                            // freeRespin run that is the only group moves these states to default
                            // instead of fs.
                            return response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.FreeSpinGroups.Count == 1;
                        }),
                    })),
                new ReusableComponent(typeof(ISlotGameEngineProvider),
                    c => new FreeFallReelsEngineWithFollowEntititesProvider(c, true)),

                new ReusableComponent(typeof(RespinResetIndexesProvider), c => new Game180.RespinResetIndexesProviderWithFollowEntitiesSupport(c, true)),
                new ReusableComponent(typeof(ISpinActionProvider), c => new Game194SelectiveSpinActionProvider(c)),
                new ReusableComponent(typeof(IStopSlotActionProvider), c => new Game194StopActionProvider(c)),

                new ReusableComponent(typeof(FollowIconsTargetResetProvider), c => new FollowIconsTargetResetProvider(c)),
                new ReusableComponent(typeof(Game194ResponsePreprocessor), c => new Game194ResponsePreprocessor(c, new Dictionary<int, int>
                {
                    {12, 22}
                })),

                new ReusableComponent(typeof(IRespinCounter), c => new Game178FsMultPanel(c)),
                new ReusableComponent(typeof(Game184RespinCounterController), c => new Game184RespinCounterController(c, 1500, true)),

                new ReusableComponent(typeof(Game194SlotController), c => new Game194SlotController(c)),

                new ReusableComponent(typeof(IExtendedStartFreeSpinsPopupMachineListenerFactory), c => new ExtendedStartFreeSpinsPopupMachineListenerWithExceptMarkerFactory(c, "FromScatter")),
                
                // neighbours icons arrangement work incorrectly if keep the chain
                new ReusableComponent(typeof(IIconDrawOrderCalculator), c => new Game194IconDrawOrderCalculator()),

                // pre-freespins
                new ReusableComponent(typeof(Game194PreFreeSpinsFeatureProvider), c => new Game194PreFreeSpinsFeatureProvider(c)),
            };
        }

        /// <summary>
        /// Adds no transitions. The stateMachine argument is never read.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // A new empty list is returned on each call, so callers get no shared instance.
            return new List<StateMachineTransition<ISpinResponse>>
            {
            };
        }
    }
}
