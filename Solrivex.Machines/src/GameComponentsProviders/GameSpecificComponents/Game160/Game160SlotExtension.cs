/*
 * Configures one slot machine by giving its host three things: a list of types to resolve at
 * startup, a set of factories keyed by type, and one extra state-machine transition. Each factory
 * is a lambda over the service container it receives, so services and content archives are looked
 * up only when that factory runs. One factory builds an ElementsStateController whose entries
 * switch the table and reel background looks by state. Each entry is gated by a predicate that
 * reads the state machine's current spin response when it is tested. Two content paths come from
 * the content manager passed to the constructor, while the jackpot popup reaches its archive
 * through the container instead.
 */
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.CollectController;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.FloatingWildReelFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.JackpotPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.TotalWin;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.SlotGameExtensions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using Pulse;
using Pulse.Content;
using Pulse.Fsm;
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160
{
    /// <summary>
    /// Registers the reel features, visual state rules and extra state-machine transitions for this
    /// machine.
    /// </summary>
    public class Game160SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Read only inside factory lambdas, for the "slot/wild_reel.zip" and "slot/additional.zip"
        /// archives, so each lookup happens when one of those factories is invoked rather than when
        /// this object is built.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _slotGameParams;

        /// <summary>
        /// Only stores its arguments, with no checks; a null content manager would surface only
        /// when the floating wild or anticipation factory runs.
        /// </summary>
        public Game160SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams)
        {
            _slotGameParams = slotGameParams;
            _contentManager = contentManager;
        }

        /// <summary>
        /// These types are resolved at startup. Each one also needs a factory entry in
        /// GetExtensionComponents.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // Lists ten key types, each matched by a factory in GetExtensionComponents; the sound,
            // total win, anticipation, elements state and jackpot popup factories have no entry in
            // this array. A new array is built on every call.
            return new Type[]
            {
                typeof(IGame160FloatingWildReelFeature),
                typeof(IGame160CollectController),
                typeof(IWinLineActionProvider),
                typeof(Game160MovingWildAnimationProvider),
                typeof(Game160RespinPanelController),
                typeof(MultiSceneIconWithValuesProvider),
                typeof(Game160ScatterGameProvider),
                typeof(Game160IconsHelperProvider),
                typeof(SingleSceneIconStopBehaviourProvider),
                typeof(Game160SlotController)
            };
        }

        /// <summary>
        /// Each factory is registered under its key type. Several keys map to Game160 subclasses,
        /// so consumers that resolve the base type get this machine's behaviour.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // No factory runs here: every lambda takes the container c when invoked, and its
            // GetService and content lookups happen then. The ElementsStateController entries pair
            // state names with the "table" and "reel_bg" elements and the look to apply. Each
            // predicate fetches CurrentResponse afresh, so it sees the response at the moment the
            // entry is tested, not at construction.
            return new[]
            {
                new ReusableComponent(typeof(IWinLineActionProvider), (c => new Game160WinLineActionProvider(c))),
                new ReusableComponent(typeof(IGame160FloatingWildReelFeature), c => new Game160FloatingWildReelFeature(c, _contentManager.GetByPath("slot/wild_reel.zip"))),
                new ReusableComponent(typeof(IGame160CollectController), (c => new Game160CollectController(c))),
                new ReusableComponent(typeof(SoundConfigurationProvider), (c => new SoundConfigurationProvider(false, false, false, false, true, false, 0, true))),
                new ReusableComponent(typeof(Game160ScatterGameProvider), (c => new Game160ScatterGameProvider(c))),
                new ReusableComponent(typeof(Game160RespinPanelController), (c => new Game160RespinPanelController(c, "respin", "respin_text"))),
                new ReusableComponent(typeof(ITotalWinControllerProvider), (c => new Game160TotalWinControllerProvider(c, 0))),
                new ReusableComponent(typeof(AnticipationAnimationProvider), (c => new Game160NoStbAnticipationProviderWithFsSupport(c, _contentManager.GetByPath("slot/additional.zip"), true, true, false, null))),
                new ReusableComponent(typeof(Game160IconsHelperProvider), c => new Game160IconsHelperProvider(c)),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), (c => new Game160SingleSceneIconStopBehaviourProvider(c))),
                new ReusableComponent(typeof(Game160MovingWildAnimationProvider), (c => new Game160MovingWildAnimationProvider(c, new List<string> { "nudgeUp", "nudgeDown" }, "nudge"))),
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider), (c => new Game160ExtendedMultiSceneIconWithValuesProvider(c))),
                new ReusableComponent(typeof(ElementsStateController), c => new ElementsStateController(c, new List<ElementControllingEntry>
                {
                    new ElementControllingEntry(
                        new List<string>{ "accelerate" },
                        new List<string>{ "table", "reel_bg" },
                        null,
                        new List<string>{ "regular", "default" },
                        ()=> {
                           // When Accelerate is entered, the table and reel background go back to
                           // regular/default, except during free spins that have not finished.
                           var  sr = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // The || short-circuits, so FreeSpinsInfo is read only when
                            // IsFreeSpins is true: a plain spin returns true at once, while a free
                            // spin with any Event other than "finished" returns false and the
                            // accelerate reset is skipped.
                            return !sr.IsFreeSpins || sr.FreeSpinsInfo.Event == "finished";
                        }),
                    new ElementControllingEntry(
                        new List<string>{ "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin" },
                        new List<string>{ "table", "reel_bg" },
                            null,
                        new List<string>{ "fs" },
                        ()=> {
                           // The "free" free-spin group switches the table and reel background to
                           // the fs look.
                           var  sr = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                           // This entry and the next name the same three states and elements;
                           // since Name cannot equal both "free" and "freeRespin", at most one of
                           // the two looks is chosen for a response, and a group with any other
                           // name matches neither.
                           return sr.FreeSpinsInfo.Name == "free";
                        }
                    ),
                    new ElementControllingEntry(
                        new List<string>{ "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin" },
                        new List<string>{ "table", "reel_bg" },
                            null,
                        new List<string>{ "default" },
                        ()=> {
                           // The "freeRespin" group keeps the default look, even in free-spin
                           // states.
                           var  sr = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                           return sr.FreeSpinsInfo.Name == "freeRespin";
                        }
                    ),
                    new ElementControllingEntry(
                        new List<string>{ "endFreeSpinsPopup" },
                        new List<string>{ "table", "reel_bg" },
                            null,
                        new List<string>{ "default" },
                        ()=> {
                           // When free spins finish, the end popup switches the visuals back to
                           // default.
                           var  sr = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                           // Paired with the next entry for the same popup state: Event "finished"
                           // picks default, "groupSwitched" picks fs, and any other Event matches
                           // neither entry.
                           return sr.FreeSpinsInfo.Event == "finished";
                        }
                    ),
                    new ElementControllingEntry(
                        new List<string>{ "endFreeSpinsPopup" },
                        new List<string>{ "table", "reel_bg" },
                            null,
                        new List<string>{ "fs" },
                        ()=> {
                           // When the group switches, the end popup keeps the fs look.
                           var  sr = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                           // The string comparison is exact and case-sensitive, so a value such as
                           // "GroupSwitched" would not match.
                           return sr.FreeSpinsInfo.Event == "groupSwitched";
                        }
                    )
                })),
                new ReusableComponent(typeof(ISelectiveJackPotPopupProvider), (c => new Game160SelectiveJackPotPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot").GetById("jackpot.zip"), "scene_mobile.scene", true, true, shortWinLineGroups: new List<string> { "JackPotWin" }))),
                new ReusableComponent(typeof(Game160SlotController), c => new Game160SlotController(c))
            };
        }
       

        /// <summary>
        /// This adds a transition from EndShortWinLines straight into BeginBonus, handled by
        /// StopToBeginBonus starting from the root state.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // A new one-element list is built per call. The factory lambda reads
            // stateMachine.RootState each time it creates a StopToBeginBonus from the source state
            // s and response r, so the root in place at that moment is used.
            return new List<StateMachineTransition<ISpinResponse>>
            {
                    new StateMachineTransition<ISpinResponse>(
                        stateMachine.EndShortWinLines,
                        stateMachine.BeginBonus,
                        (s, r) => new StopToBeginBonus<ISpinResponse>(s, stateMachine.RootState, r))
            };
        }
    }
}
