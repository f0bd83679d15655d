using System;
using System.Collections.Generic;
using ReelEngine.BetLineProvider.Controllers;
using ReelEngine.BetLineProvider.Providers;
using ReelEngine.Common;
using ReelEngine.Config;
using ReelEngine.DefaultGame.ExternalEventsHandlers;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.ExternalEvents;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.Holders;
using ReelEngine.NetAPI;
using ReelEngine.ParticleEmitter.ParticleGeneratorProviders;
using ReelEngine.Reels.IconAnimationStrategies;
using ReelEngine.Reels.Particles;
using ReelEngine.Reels.SpinStrategies;
using ReelEngine.Services;
using Pulse.Content;
using Pulse.Fsm;
using ReelEngine.Slot.Controllers.Extensions;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Footer.Controllers;
using Solrivex.Machines.Slots.ExternalsEvents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.BetController;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.CollapseReelsEngine.Footer.Listeners;
using Solrivex.Machines.Slots.GameComponentsProviders.CollapseReelsEngine.State.Transitions;
using Solrivex.Machines.Slots.GameComponentsProviders.CollapseReelsEngine.UtilComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.SetExplodedSymbolStates.Animation;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.PaytableProvider;
using Solrivex.Machines.Slots.GameComponentsProviders.PaytableProvider.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.PaytableProvider.UIContent;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelMachineTransitionStates;
using Solrivex.Machines.Slots.GameComponentsProviders.RepostEventSound;
using Solrivex.Machines.Slots.GameComponentsProviders.StopTimeCalculator;
using Solrivex.Machines.Slots.GameComponentsProviders.TBS;
using Pulse;
using Solrivex.Machines.Slots.Common.CollapsingRoundsCalculators;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.FreeSpinRespinProviders.ControllerHolders;
using Solrivex.Machines.Slots.Common.GameComponentsProviders.Slots.Common.ReelStateProgressions.Transitions;
using Solrivex.Machines.Slots.Common.Holders;
using Solrivex.Machines.Slots.Common.UtilComponents.AnimationComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.CollectFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.CollapseReelsEngine.TotalWinWithCollapsingStateMachineListener;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.HotZoneFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.HotZoneFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.HotZoneFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelStateProgressions.StepFactories;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelStateProgressions.Transitions;
using Solrivex.Machines.Slots.SlotDataProviders;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Machines.Slots.StateMachineExternalEvents;
using Solrivex.Machines.Slots.Views;
using Solrivex.Machines.Slots.StateMachineExternalEvents.Main;
using Solrivex.Network.Api.Factories;
using Pulse.Unity;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game163
{
    /// <summary>
    /// Extension for game 163: lists the components the slot must build up front, supplies
    /// factories for them, and adds two state machine transitions.
    /// </summary>
    public class Game163SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly ExtendedSlotGameParams _slotGameParams;
        private readonly IHierarchicContentManager _contentManager;
        private ILobbyFacade _lobbyFacade;

        public Game163SlotExtension(IHierarchicContentManager contentManager,
            ExtendedSlotGameParams slotGameParams,
            ILobbyFacade lobbyFacade)
        {
            _slotGameParams = slotGameParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// Every type listed here has to be resolvable from the factories in GetExtensionComponents
        /// or from shared registrations; otherwise the slot cannot start.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new Type[]
            {
                typeof(Game163SlotController),
                typeof(Game163StickyComponent),
                typeof(Game163MapController),
                typeof(IGame150CollectFeature),
                typeof(IGame150HotZoneFeature),
                typeof(IGame150HotZoneIconsFeature),
                typeof(IGame147DelayedActionHolder),
                typeof(IGame144FeatureWinHolder),
                typeof(ScatterGameProvider),
                typeof(IFreeSpinsPopupViewUpdater)
            };
        }

        /// <summary>
        /// Each ReusableComponent ties a service type to a factory that receives the container.
        /// Several slots are filled by game 150, 147 or 163 implementations behind shared
        /// interfaces.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new[]
            {
                new ReusableComponent(typeof(IGame150HotZoneFeature),
                    c => new Game163HotZoneFeature(c, _contentManager.GetByPath("slot/additional.zip"))),
                new ReusableComponent(typeof(Game163StickyComponent), c => new Game163StickyComponent(c)),
                new ReusableComponent(typeof(Game163SlotController), c => new Game163SlotController(c)),
                new ReusableComponent(typeof(Game163MapController), c => new Game163MapController(c)),
                new ReusableComponent(typeof(IGame150CollectFeature), c => new Game163CollectFeature(c)),
                new ReusableComponent(typeof(DynamicDrawOrdersProvider), c =>
                    new DynamicDrawOrdersProvider(c, false, false, false, false, false, false, true, false, false, false, false)),
                new ReusableComponent(typeof(ScatterGameProvider), c =>
                    new Game163ScatterGameProvider(c, null, null, new List<string> { "FG0" }, "scatter", false, false, null)),
                new ReusableComponent(typeof(ITotalWinControllerProvider), 
                    c => new Game150TotalWinControllerProvider(c, 0)),
                new ReusableComponent(typeof(IGame147DelayedActionHolder), c => new Game150DelayedActionsHolder(c, true, false)),
                new ReusableComponent(typeof(IGame144FeatureWinHolder),
                    c => new Game147FeatureWinHolder(new Dictionary<string, string[]>
                    {
                        {"additionalWin", null},
                    }, c.GetService<IBalanceUpdater>())),
                new ReusableComponent(
                    typeof(IGame150HotZoneIconsFeature),
                    c => new Game163HotZoneIconsFeature(c, _contentManager.GetByPath("slot/start_fs_anim.zip"))),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), c => new Game163SingleSceneIconStopBehaviourWithFSSupportProvider(c, null, true)),
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider), c => new Game163MultiSceneIconWithValuesProvider(c))
            };
        }

        /// <summary>
        /// Adds Stop to BeginScatter, so the scatter game can start straight after the reels stop.
        /// It also adds EndScatter to Animation through a repost transition, so win animations
        /// resume after the scatter game.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>(){
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.Stop,
                    stateMachine.BeginScatter,
                    (s, r) => new StopToBeginScatter<ISpinResponse>((AbstractState)s, stateMachine.RootState, r)
                ),
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndScatter,
                    stateMachine.Animation,
                    (s, r) => new RepostEventTransition<ISpinResponse>((AbstractState)s, stateMachine.RootState, r)
                )
            };
        }
    }
}
