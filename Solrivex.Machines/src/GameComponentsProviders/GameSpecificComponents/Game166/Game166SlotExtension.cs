/*
 * Plugs one slot game into the host engine by declaring which services must exist at startup,
 * supplying a factory for each game-specific service, and adding extra transitions to the game
 * state machine. Each ReusableComponent pairs a service type with a lambda. The lambda runs later
 * with a container c, so any GetService call inside it resolves when the component is built, not
 * when the extension is constructed. Several factories use the content manager and game params
 * captured by the constructor. The seven free-spin group names recur in the scatter provider, the
 * end-free-spins popup and the begin-free-spins transition, so they must be edited together.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166
{
    using System;
    using System.Collections.Generic;
    using GameComponentsProviders.ExtendedComponents;
    using GameComponentsProviders.ExtendedComponents.MapComponent;
    using GameComponentsProviders.ExtendedComponents.RespinsStateMachineTransitions;
    using GameComponentsProviders.GameSpecificComponents.Game166.Api;
    using GameComponentsProviders.GameSpecificComponents.Game166.Collect;
    using GameComponentsProviders.GameSpecificComponents.Game166.EndFreeSpinsPopup;
    using GameComponentsProviders.GameSpecificComponents.Game166.JackpotPopup;
    using GameComponentsProviders.GameSpecificComponents.Game166.Progress;
    using GameComponentsProviders.IconStopbehaviors;
    using GameComponentsProviders.MiniGame;
    using GameComponentsProviders.PersonalJackpot;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using Pulse;
    using Pulse.Content;
    using Pulse.Fsm;
    using ReelEngine;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameStateMachine.Transitions;
    using ReelEngine.NetAPI;
    using reelengine.pcl.src.GameComponentsProviders;
    using SlotGameExtensions;
    using Slots.Common;
    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
    using ReelEngine.GameComponentsProviders;
    using TotalWin;
    using SpinningPersonalJackpotCounterProvider =
        GameComponentsProviders.PersonalJackpot.SpinningPersonalJackpotCounterProvider;

    /// <summary>
    /// The host reads this class through two interfaces: ISlotGameExtension supplies the required
    /// types and the component factories, and ISlotExtensionWithStateMachine supplies the extra
    /// state machine transitions.
    /// </summary>
    public class
        Game166SlotExtension : ISlotGameExtension,
        ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Read only inside factory lambdas, to load "slot/map.zip" for the map feature and
        /// "slot/hr_icons.zip" for the horizontal reel controller.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Only StateMachineSpecificSpecGroup is read from these params, and only when the state
        /// machine provider is built.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotGameParams;
        private ILobbyFacade _lobbyFacade;

        /// <summary>
        /// Stores the dependencies without checking them, so a null content manager or null params
        /// shows up only when a factory that uses them runs.
        /// </summary>
        public Game166SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            _slotGameParams = slotGameParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// Every one of these eight types has a matching factory in GetExtensionComponents.
        /// Removing that factory while keeping the type here leaves the host with a required
        /// service it cannot build.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof(IMapFeatureComponent),
                typeof(Game166HorizontalReelController),
                typeof(IGame166ProgressComponent),
                typeof(IGame166CollectFeature),
                typeof(IGame166Api),
                typeof(ScatterGameProvider),
                typeof(ISelectiveJackPotPopupProvider),
                typeof(Game166SlotController)
            };
        }

        /// <summary>
        /// Builds a new array on every call. Because the lambdas read the fields when they run, a
        /// later change to those fields is seen by components built after the change.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Some entries register a game-specific subclass under a base type, for example
            // Game166SingleSceneIconStopBehaviourWithFSSupportProvider under
            // SingleSceneIconStopBehaviourProvider. A lookup of the base type therefore gets this
            // game's behaviour. The jackpot popup loads "jackpot.zip" under the root "slot"
            // content node. The end-free-spins popup gets its content from
            // GetEndFreeSpinContentManager and shares the seven group names with the scatter
            // provider. The ElementsStateController entries each join a list of trigger names to
            // element names and target state names, gated by a condition.
            return new[]
            {
                new ReusableComponent(
                    typeof(ISelectiveJackPotPopupProvider),
                    c => new Game166JackPotPopupProvider(c,
                        c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot")
                            .GetById("jackpot.zip"), "scene_mobile.scene", true,
                        true, 0, 2000, 15)),

                new ReusableComponent(
                    typeof(SingleSceneIconStopBehaviourProvider),
                    c => new Game166SingleSceneIconStopBehaviourWithFSSupportProvider(c, null, true)
                ),

                new ReusableComponent(
                    typeof(ISlotGameEngineProvider),
                    c => new MultiSceneReelsEngineProviderV2(c,
                        true,
                        new Dictionary<int, int>
                        {
                            { 1, 10 }
                        },
                        new List<int> { 1 })),

                new ReusableComponent(
                    typeof(IMapFeatureComponent),
                    c => new Game166MapFeatureComponent(c, _contentManager.GetByPath("slot/map.zip"))
                ),
                new ReusableComponent(
                    typeof(IMapConfiguration),
                    c => new Game166MapConfiguration(c)
                ),
                new ReusableComponent(
                    typeof(IGame166ProgressComponent),
                    c => new Game166ProgressComponent(c)
                ),
                new ReusableComponent(
                    typeof(IGame166CollectFeature),
                    c => new Game166CollectFeature(c)
                ),

                new ReusableComponent(
                    typeof(ScatterGameProvider),
                    c => new Game166NewScatterGameProvider(c,
                        new List<string>
                        {
                            "FG0", "FG1", "FG2", "FG01", "FG02", "FG12", "FG012"
                        }
                    )
                ),
                new ReusableComponent(
                    typeof(IGame166Api),
                    c => new Game166Api(c)
                ),
                new ReusableComponent(
                    typeof(SoundConfigurationProvider),
                    c => new SoundConfigurationProvider(true, false, true, false, false, false, 0,
                        playGeneralWinSound: true)
                ),
                new ReusableComponent(
                    typeof(ITotalWinControllerProvider),
                    c => new Game166TotalWinControllerProvider(c, 0)
                ),
                new ReusableComponent(
                    typeof(IGameStateMachineProvider),
                    c => new Game166ExtendedGameStateMachineProvider(c, _slotGameParams.StateMachineSpecificSpecGroup)
                ),
                new ReusableComponent(typeof(PersonalJackpotCounterProvider),
                    c => new Game166SpinningPersonalJackpotCounterProvider(c, "jackpot_val_{0}",
                        "jackpot_icon_{0}", "item_\\d+", 10000, spinningJackpotIndexes:
                        new List<int>
                        {
                            3, 4
                        })),
                new ReusableComponent(
                    typeof(EndFreeSpinsPopupProvider),
                    c => new Game166EndFreeSpinsPopupProvider(c,
                        c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(),
                        "scene_mobile.scene", true, true,
                        false,
                        new[] { "FG0", "FG1", "FG2", "FG01", "FG02", "FG12", "FG012" },
                        new[] { "free" },
                        false)),
                new ReusableComponent(typeof(Game166HorizontalReelController),
                    c => new Game166HorizontalReelController(c, _contentManager.GetByPath("slot/hr_icons.zip"))
                ),
                new ReusableComponent(typeof(ElementsStateController), c => new ElementsStateController(c,
                    new List<ElementControllingEntry>
                    {
                        new ElementControllingEntry(new List<string>
                        {
                            "accelerate"
                        }, new List<string>
                        {
                            "table", "reel_bg", "top_panel"
                        }, null, new List<string>
                        {
                            "regular", "default"
                        }, condition: () =>
                        {
                            // The condition looks up the current response each time it is
                            // evaluated, never a copy taken at build time. It holds in the base
                            // game, and also when the free-spins event is "finished", so the
                            // regular and default look comes back on the last free-spin response.
                            var currentResponse = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // The || short-circuits, so FreeSpinsInfo is read only when
                            // IsFreeSpins is true. A base-game response with no FreeSpinsInfo
                            // therefore never gets dereferenced here.
                            return !currentResponse.IsFreeSpins
                                   || currentResponse.FreeSpinsInfo.Event == "finished";
                        }),
                        new ElementControllingEntry(new List<string>
                        {
                            "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin"
                        }, new List<string>
                        {
                            "table", "reel_bg"
                        }, null, new List<string>
                        {
                            "fs"
                        }, condition: () =>
                        {
                            // Unlike the top_panel entries below, this condition ignores the group
                            // name.
                            var currentResponse =
                                c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // Any non-null FreeSpinsInfo switches the table and reel_bg to "fs",
                            // including the group named "free".
                            return currentResponse.FreeSpinsInfo != null;
                        }),
                        new ElementControllingEntry(new List<string>
                        {
                            "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin"
                        }, new List<string>
                        {
                            "top_panel"
                        }, null, new List<string>
                        {
                            "fs"
                        }, condition: () =>
                        {
                            // This entry and the next split top_panel by group name. Name "FG01"
                            // matches this one and sets "fs", while name "free" matches the next
                            // one and sets "default".
                            var currentResponse =
                                c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // The null check comes first, and && stops evaluation before Name is
                            // read on a response with no free spins.
                            return currentResponse.FreeSpinsInfo != null
                                   && currentResponse.FreeSpinsInfo.Name != "free";
                        }),
                        new ElementControllingEntry(new List<string>
                        {
                            "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin"
                        }, new List<string>
                        {
                            "top_panel"
                        }, null, new List<string>
                        {
                            "default"
                        }, condition: () =>
                        {
                            // This condition is the exact complement of the previous one for any
                            // non-null FreeSpinsInfo, so each free-spin trigger sets exactly one
                            // top_panel state.
                            var currentResponse =
                                c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // Name must equal "free" exactly, and the comparison is
                            // case-sensitive, so "Free" would fall to the "fs" entry above.
                            return currentResponse.FreeSpinsInfo != null
                                   && currentResponse.FreeSpinsInfo.Name == "free";
                        }),
                        new ElementControllingEntry(new List<string>
                        {
                            "endFreeSpinsPopup"
                        }, new List<string>
                        {
                            "table", "reel_bg", "top_panel"
                        }, null, new List<string>
                        {
                            "default"
                        }, condition: () =>
                        {
                            // FreeSpinsInfo is read here without a null check, so this condition
                            // expects a response that carries free-spin info whenever
                            // "endFreeSpinsPopup" triggers it.
                            var currentResponse =
                                c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // Both "finished" and "groupSwitched" reset the table, reel_bg and
                            // top_panel to "default". Any other event value leaves them unchanged.
                            return currentResponse.FreeSpinsInfo.Event == "finished" ||
                                   currentResponse.FreeSpinsInfo.Event == "groupSwitched";
                        })
                    })),
                new ReusableComponent(typeof(Game166SlotController),
                    c => new Game166SlotController(c))
            };
        }

        /// <summary>
        /// Adds four transitions to the extended state machine. From EndShortWinLines they lead to
        /// Bonus, BeginFreeSpins and EndFreeSpins, and a fourth leads from EndFreeSpinsPopup to
        /// FreeSpins. Each transition's object comes from an (s, r) factory that also receives
        /// RootState.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // The begin-free-spins transition is given the seven FG group names. Both end-side
            // transitions are given only "free", and the EndShortWinLines-to-EndFreeSpins one also
            // passes checkPreviousResponseFSName: true. Renaming a group therefore means changing
            // these lists together with the scatter provider and the popup lists above.
            return new List<StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>(stateMachine.EndShortWinLines,
                    stateMachine.Bonus,
                    (s, r) => new StopToBeginBonus<ISpinResponse>(s,
                        stateMachine.RootState, r)),
                new StateMachineTransition<ISpinResponse>(stateMachine.EndShortWinLines,
                    stateMachine.BeginFreeSpins,
                    (s, r) => new RespinsStopToBeginCustomFreeSpins<ISpinResponse>(s,
                        stateMachine.RootState, r, new List<string>
                        {
                            "FG0", "FG1", "FG2", "FG01", "FG02", "FG12", "FG012"
                        })),
                new StateMachineTransition<ISpinResponse>(stateMachine.EndShortWinLines,
                    stateMachine.EndFreeSpins,
                    (s, r) => new RespinsStopToEndCustomFreeSpin<ISpinResponse>(s,
                        stateMachine.RootState, r, new List<string>
                        {
                            "free"
                        }, checkPreviousResponseFSName: true)),
                new StateMachineTransition<ISpinResponse>(stateMachine.EndFreeSpinsPopup,
                    stateMachine.FreeSpins,
                    (s, r) => new RespinsEndFreeSpinsToFreeSpins<ISpinResponse>(s,
                        stateMachine.RootState, r, new List<string>
                        {
                            "free"
                        })
                ),
            };
        }
    }
}
