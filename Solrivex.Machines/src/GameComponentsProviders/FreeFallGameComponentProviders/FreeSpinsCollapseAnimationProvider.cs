/*
 * Drives a progress node through "next" and "back" events around collapses and free spins. It
 * wraps existing state enter actions so its own step runs first.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    /// <summary>
    /// After each event sent, the node waits a fixed pause before the wrapped action continues.
    /// </summary>
    public class FreeSpinsCollapseAnimationProvider : GameComponentProvider
    {
        private readonly Pulse.Scene.Node _progressHolder;

        private readonly int _stepsCount;

        public FreeSpinsCollapseAnimationProvider(ServiceContainer container, string progressHolderId, int stepsCount) 
            : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _progressHolder = gameResourceProvider.SlotNode.FindById<Pulse.Scene.Node>(progressHolderId);
            _stepsCount = stepsCount;

            // On entering Scatter the node is advanced stepsCount times at once.
            gameStateMachine.Scatter.Entered += CheckProgressState;

            // This wraps the EnterAction set at the time this constructor runs, so the "next" step
            // precedes it. An assignment made later by another provider replaces this wrapper.
            gameStateMachine.BeginCollapseState.EnterAction = new SequenceAction(
                new LazyAction( () => SetState("next")),
                gameStateMachine.BeginCollapseState.EnterAction);

            gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction( () =>
                {
                    // Only collapsing responses step the node back on Accelerate; other responses
                    // get an empty action, and the original Accelerate action still runs.
                    var group = gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                    if (group != null)
                    { 
                        return SetState("back");
                    }
                    return new EmptyIntervalAction();
                }),
                gameStateMachine.Accelerate.EnterAction);
            // Starting free spins always steps the node back before the existing action.
            gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                new LazyAction(() => SetState("back")),
                gameStateMachine.BeginFreeSpins.EnterAction);

        }

        /// <summary>
        /// The LazyAction callers invoke this only when the state is entered, so each entry gets a
        /// fresh event-plus-pause sequence.
        /// </summary>
        private AbstractAction SetState(string state)
        {
            return new SequenceAction(
                new FuncIntervalAction(() => { _progressHolder.StateMachine.SendEvent(new ParamEvent<string>(state)); }),
                new EmptyIntervalAction(600));
        }

        /// <summary>
        /// Sends one "next" event per step; with stepsCount 0 no event is sent.
        /// </summary>
        private void CheckProgressState()
        {
            for (int i = 0; i < _stepsCount; i++)
            {
               _progressHolder.StateMachine.SendEvent(new ParamEvent<string>("next"));
            }
        }
    }
}
