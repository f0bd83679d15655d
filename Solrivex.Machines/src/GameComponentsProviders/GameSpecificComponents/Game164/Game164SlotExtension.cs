/*
 * Plugs one slot game into a component-based slot framework by handing it three things: the
 * component types it needs up front, factories that supply game-specific implementations, and
 * extra state-machine transitions. GetExtensionComponents pairs each base type or interface with a
 * lambda that receives a container `c`. That lambda either resolves services from `c` or uses the
 * fields set in the constructor, so content lookups happen only when a factory runs. One factory
 * builds an ElementsStateController whose entries switch the "table" and "reel_bg" elements
 * between visual states. Each entry is gated by a predicate that reads the state machine's current
 * spin response.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using Pulse.Fsm;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using BaseState = Pulse.Fsm.BaseState;
using Infra = ReelEngine.GameStateMachine.Transitions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    /// <summary>
    /// Implements both the plain extension interface and the variant that adds transitions to an
    /// ISpinResponse state machine, so the framework can query it for components and for
    /// transitions.
    /// </summary>
    public class Game164SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Used by the anticipation and wheel factories to fetch "slot/additional.zip" and
        /// "slot/wheel.zip" by path at factory time.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Supplies the epic-win timing flag and the spec groups passed to the epic-win and jackpot
        /// popup providers.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotGameParams;
        /// <summary>
        /// Only read for TriggerHandler, which is passed to the epic-win popup provider.
        /// </summary>
        private ILobbyFacade _lobbyFacade;

        /// <summary>
        /// Only stores the three dependencies; no content is loaded here, because every lookup sits
        /// inside a factory lambda.
        /// </summary>
        public Game164SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            _slotGameParams = slotGameParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// Returns a fresh array of seven types on each call, and every one of them has a matching
        /// factory in GetExtensionComponents. IGame164RespinController is an interface whose
        /// concrete Game164RespinController comes from that factory.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new Type[]
            {
                typeof(Game164RowsCountUpdater),
                typeof(Game164WheelController),
                typeof(SingleSceneIconStopBehaviourProvider),
                typeof(AnticipationAnimationProvider),
                typeof(Game164RespinPanelController),
                typeof(Game164SlotController),
                typeof(IGame164RespinController),
            };
        }
        
        
        /// <summary>
        /// Builds a new array on each call, so the closures capture the current instance and its
        /// fields. The popup, jackpot and wheel factories resolve their content managers from `c`
        /// or `_contentManager` only when invoked. The jackpot counter is given name patterns with
        /// a `{0}` placeholder, a regex "item_\\d+", and the number 10000, all passed through
        /// unchanged.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Each entry maps the key type on its left to the object its lambda creates. Several
            // keys are base classes, such as SingleSceneIconStopBehaviourProvider or
            // EpicWinPopupProvider, replaced by Game164 subclasses. The ElementsStateController
            // list holds five entries, each naming trigger states, the target elements, and the
            // element states to apply when its predicate returns true.
            return new ReusableComponent[]
            {
                new ReusableComponent(
                    typeof(MultiSceneIconWithValuesProvider),
                    c => new OldExtendedMultiSceneIconWithValuesProvider(c)),
                new ReusableComponent(
                    typeof(IReelsConfigProvider),
                    c => new Game164ReelsConfigProvider(c)),
                new ReusableComponent(
                    typeof(ISlotGameEngineProvider), 
                    c => new Game164ReelEngineProvider(
                        c, 
                        true, 
                        new List<int> { 2, 22}, 
                        "spin_tale")),
                new ReusableComponent(
                    typeof(SingleSceneIconStopBehaviourProvider),
                    c => new Game164SingleSceneIconStopBehaviourWithFsSupportProvider(c,
                        null,
                        true)
                ),
                new ReusableComponent(
                    typeof(AnticipationAnimationProvider), 
                    c => new Game164NoStbAnticipationProviderWithFsSupport(
                        c,
                        _contentManager.GetByPath("slot/additional.zip"),
                        true,
                        true)),

                new ReusableComponent(
                    typeof(IGame164RespinController), 
                    c => new Game164RespinController(c)),
                new ReusableComponent(
                    typeof(Game164RowsCountUpdater), 
                    c => new Game164RowsCountUpdater(c)),
                new ReusableComponent(
                    typeof(Game164RespinPanelController), 
                    c => new Game164RespinPanelController(c)),
                new ReusableComponent(
                    typeof(ITotalWinControllerProvider),
                    c => new Game164TotalWinControllerProvider(c)),
                new ReusableComponent(
                    typeof(EpicWinPopupProvider),
                    c => new Game164ExtendedEpicWinPopupProvider(
                        c, 
                        c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"),
                        _lobbyFacade.TriggerHandler,
                        "scene_mobile.scene", "sound.scene",
                        startAfterShortWinLines : _slotGameParams.EpicWinAfterShortWinLines,
                        featureGroups : _slotGameParams.StateMachineSpecificSpecGroup)
                    ),
                new ReusableComponent(
                    typeof(Game164WheelController), 
                    c => new Game164WheelController(c, _contentManager.GetByPath("slot/wheel.zip"))),
                new ReusableComponent(
                    typeof(ElementsStateController), 
                    c => new ElementsStateController(
                        c, 
                        new List<ElementControllingEntry>
                        {
                            new ElementControllingEntry(
                                new List<string> {"accelerate" },
                                new List<string> {"table", "reel_bg" },
                                enteredStates : null,
                                new List<string> {"regular", "default" },
                                // ReSharper disable once ConvertClosureToMethodGroup
                                () => {
                                    // Each predicate resolves the state machine through `c` when
                                    // it is evaluated rather than when the entry is built, so it
                                    // sees whichever response is current at that moment.
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // The "accelerate" entry picks "regular"/"default" outside
                                    // free spins, or on the free-spins response whose event is
                                    // "finished". Because `||` short-circuits, FreeSpinsInfo is
                                    // read only when IsFreeSpins is true; for a base-game spin the
                                    // result is true without touching it.
                                    return !response.IsFreeSpins || response.FreeSpinsInfo.Event == "finished";
                                }),
                            new ElementControllingEntry(
                                new List<string> {"beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin" },
                                new List<string> {"table", "reel_bg" },
                                enteredStates : null,
                                new List<string> {"fs", },
                                // ReSharper disable once ConvertClosureToMethodGroup
                                () => {
                                    // This entry and the next share the same trigger states and
                                    // elements and differ only in the name they test.
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // A free-spins name of "free" selects "fs" for the elements;
                                    // "freeRespin" is handled by the next entry, and any other
                                    // name matches neither.
                                    return response.FreeSpinsInfo.Name == "free";
                                }),
                            new ElementControllingEntry(
                                new List<string> {"beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin" },
                                new List<string> {"table", "reel_bg" },
                                enteredStates : null,
                                new List<string> {"respin", },
                                // ReSharper disable once ConvertClosureToMethodGroup
                                () => {
                                    // Same lookup as above, evaluated for the same three trigger
                                    // states.
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // Selects the "respin" element state when the free-spins name
                                    // is "freeRespin", e.g. after "freeSpin" is entered during a
                                    // respin round.
                                    return response.FreeSpinsInfo.Name == "freeRespin";
                                }),
                            new ElementControllingEntry(
                                new List<string> {"endFreeSpinsPopup" },
                                new List<string> {"table", "reel_bg" },
                                enteredStates : null,
                                new List<string> {"default", },
                                // ReSharper disable once ConvertClosureToMethodGroup
                                () => {
                                    // This entry and the last both react to "endFreeSpinsPopup"
                                    // and are told apart by the free-spins event.
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // Event "finished" returns the elements to "default".
                                    return response.FreeSpinsInfo.Event == "finished";
                                }),
                            new ElementControllingEntry(
                                new List<string> {"endFreeSpinsPopup" },
                                new List<string> {"table", "reel_bg" },
                                enteredStates : null,
                                new List<string> {"fs", },
                                // ReSharper disable once ConvertClosureToMethodGroup
                                () => {
                                    // Same lookup for the second end-popup case.
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // Event "groupSwitched" keeps the elements in "fs" instead of
                                    // resetting them; any other event matches neither end-popup
                                    // entry.
                                    return response.FreeSpinsInfo.Event == "groupSwitched";
                                })
                        })),

                new ReusableComponent(
                    typeof(Machines.Slots.GameComponentsProviders.FakeReelReplacerProvider), 
                    c => new Game164FakeReelReplacerProvider(c)),
                new ReusableComponent(
                    typeof(ISelectiveJackPotPopupProvider), 
                    c => new Game164SelectiveJackpotPopupProvider(
                        c, 
                        c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot").GetById("jackpot.zip"),
                        "scene_mobile.scene",
                        true, 
                        true,
                        shortWinLineGroups :  _slotGameParams.ShortWinLinesSpecificSpecGroup
                    )),
                new ReusableComponent(
                    typeof(PersonalJackpotCounterProvider), 
                    c => new Game164SpinningPersonalJackpotCounterProvider(
                        c, 
                        "jackpot_val_{0}", "jackpot_icon_{0}", "item_\\d+", 10000)),


                new ReusableComponent(
                    typeof(Game164SlotController),
                    c => new Game164SlotController(c))
            };
        }

        /// <summary>
        /// Returns two transitions, each built from a source state, a target state and a factory
        /// taking the state and a ResponseHolder. Both receive the machine's RootState. The
        /// explicit Func type makes both lambdas produce the common RepostEventTransition type, so
        /// StopToBeginScatter and the plain transition fit the same signature.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // The first transition goes from Stop to BeginScatter using StopToBeginScatter. The
            // second goes from EndScatter straight to Animation using a plain
            // RepostEventTransition.
            return new List<StateMachineTransition<ISpinResponse>>()
            {
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.Stop,
                    stateMachine.BeginScatter,
                    new Func<BaseState, ResponseHolder<ISpinResponse>, Infra.RepostEventTransition<ISpinResponse>>(
                        (state, response) => new StopToBeginScatter<ISpinResponse>(state, stateMachine.RootState, response))),
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndScatter,
                    stateMachine.Animation,
                    new Func<BaseState, ResponseHolder<ISpinResponse>, Infra.RepostEventTransition<ISpinResponse>>(
                        (state, response) => new RepostEventTransition<ISpinResponse>(state, stateMachine.RootState, response)))
            };
        }
    }
}
