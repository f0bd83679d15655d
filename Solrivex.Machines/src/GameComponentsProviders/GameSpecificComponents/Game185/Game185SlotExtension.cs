/*
 * Registers the Game185 components with the container and adds one transition to the game state
 * machine. Each component factory is keyed by a service type. Four of the keys are shared
 * interface or base types, so the Game185 implementations are registered in place of the general
 * ones. The extra transition runs from Animation to ShortWinLines. It passes only when the check
 * in Game185SpecConditionStopToRegularSpin succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using Pulse.Fsm;
using ReelEngine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185
{
    public class Game185SlotExtension : ISlotGameExtension,
        ISlotExtensionWithStateMachine<ReelEngine.NetAPI.ISpinResponse> {
        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _gameParams;
        private ILobbyFacade _lobbyFacade;

        public Game185SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade) {
            this._contentManager = contentManager;
            this._gameParams = slotGameParams;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// Names the types that have factories in GetExtensionComponents. The buy-feature updater
        /// is listed by its concrete Game168 type, while its factory is keyed on
        /// IBuyFeatureInfoUpdater. Game185SlotController installs its state hooks in its
        /// constructor.
        /// </summary>
        public Type[] GetInitialRequiredTypes() {
            return new[] {
                typeof(Game185SlotController), 
                typeof(Game185FrameComponent), 
                typeof(Game185SpecialChangeBetComponent),
                typeof(Game168BuyFeatureInfoUpdater)
            };
        }

        /// <summary>
        /// The last two entries are keyed on SingleSceneIconStopBehaviourProvider and
        /// IComplexWinLineActionProvider but build Game185 subtypes for those keys.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents() {
            return new[]
            {
                new ReusableComponent(typeof(Game185SlotController),
                    c => new Game185SlotController(c)),
                new ReusableComponent(typeof(IBuyFeatureInfoUpdater),
                    c => new Game168BuyFeatureInfoUpdater(c)),
                new ReusableComponent(typeof(Game185SpecialChangeBetComponent),
                    (c => new Game185SpecialChangeBetComponent(c))),
                new ReusableComponent(typeof(Game185FrameComponent),
                    c => new Game185FrameComponent(c)),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
                    c => new Game185SingleSceneIconStopBehaviourWithFSSupportProvider(c)),
                new ReusableComponent(typeof(IComplexWinLineActionProvider),
                    c => new Game185ExtendedNWaysLineActionProvider(c)),
            };
        }
        
        /// <summary>
        /// Adds a single transition from Animation to ShortWinLines, guarded by the response test
        /// below.
        /// </summary>
        public List<StateMachineTransition<ReelEngine.NetAPI.ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ReelEngine.NetAPI.ISpinResponse> stateMachine) {

            return new List<StateMachineTransition<ReelEngine.NetAPI.ISpinResponse>>
            {
                new StateMachineTransition<ReelEngine.NetAPI.ISpinResponse>(stateMachine.Animation, stateMachine.ShortWinLines,
                    (s,r) => new Game185SpecConditionStopToRegularSpin<ReelEngine.NetAPI.ISpinResponse>(s, stateMachine.RootState, r))
            };
        }


    }

    public class Game185SpecConditionStopToRegularSpin<TResponse> : RepostEventTransition<TResponse>
    where TResponse : ReelEngine.NetAPI.ISpinResponse
{
    public Game185SpecConditionStopToRegularSpin(AbstractState sourceState, ExclusiveState rootState,
        ResponseHolder<TResponse> responseHolder)
        : base(sourceState, rootState, responseHolder) { }

    /// <summary>
    /// Passes only for a regular response: not bonus, not scatter, no FreeSpinsInfo and no critical
    /// error. The Net/New check reads the held current response, while every other check reads the
    /// response carried by the event.
    /// </summary>
    protected override bool ResponseEventTest(ReelEngine.GameStateMachine.Events.ResponseEvent<TResponse> re) {
        return  !re.Response.IsBonus 
                && !re.Response.IsScatter 
                && ResponseHolder.CurrentResponse.SpecialSymbolGroups != null 
                && ResponseHolder.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net" && g.SubType == "New")
                && re.Response.FreeSpinsInfo == null 
                && re.Response.ErrorLevel != ReelEngine.NetAPI.ErrorLevel.Critical;
    }
}
}
