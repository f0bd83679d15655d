/*
 * Extends the shared extended state machine with a BonusActivation state. The state sits between
 * short win lines or the begin-free-spins popup on one side and the free spins state on the other.
 * States are created in СreateResponseStates, and the extra transitions are added after the base
 * ones in CreateTransitions.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    using System.Collections.Generic;

    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

    using Pulse;
    using Pulse.Fsm;

    using ReelEngine;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameStateMachine.States;
    using ReelEngine.GameStateMachine.Transitions.Infra;
    using ReelEngine.NetAPI;

    using reelengine.pcl.src.ReelNetApi;

    public class Game180ExtendedGameStateMachine<TResponse> : ExtendedGameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        public const string BonusActivationState = "BonusActivation";

        /// <summary>
        /// Created by СreateResponseStates. The transitions in CreateTransitions reference it, so
        /// it has to be set before they are built.
        /// </summary>
        public ResponseState BonusActivation;

        public Game180ExtendedGameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor, List<string> shortWinLinesGroupNames)
            : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
        }

        protected override void СreateResponseStates()
        {
            base.СreateResponseStates();
            this.BonusActivation = this.CreateState(Game180ExtendedGameStateMachine<TResponse>.BonusActivationState);
        }

        /// <summary>
        /// Animation leads to ShortWinLines, and ShortWinLines to BonusActivation, through the
        /// custom short-win-lines transition. From BonusActivation the machine either reposts the
        /// event to EndShortWinLines or moves to FreeSpins through BonusActivationToRespin. The
        /// begin-free-spins popup also reposts into BonusActivation.
        /// </summary>
        protected override void CreateTransitions()
        {
            base.CreateTransitions();
            this.CreateTransition(
                this.Animation,
                this.ShortWinLines,
                (s, r) => new AnimationToCustomShortWinLines<TResponse>(s, this.RootState, r));

            this.CreateTransition(
                this.ShortWinLines,
                this.BonusActivation,
                (s, r) => new AnimationToCustomShortWinLines<TResponse>(s, this.RootState, r));
            this.CreateTransition(
                this.BonusActivation,
                this.EndShortWinLines,
                (s, r) => new RepostEventTransition<TResponse>(s, this.RootState, r));
            this.CreateTransition(
                this.BeginFreeSpinsPopup,
                this.BonusActivation,
                (s, r) => new RepostEventTransition<TResponse>(s, this.RootState, r));
            this.CreateTransition(
                this.BonusActivation,
                this.FreeSpins,
                (s, r) => new BonusActivationToRespin<TResponse>(s, this.RootState, r));
        }
    }
}
