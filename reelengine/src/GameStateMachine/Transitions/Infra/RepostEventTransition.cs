/*
 * A transition that subscribes to the root state's frame pulse. After it fires, it resends a
 * response event built from the holder's current response on every frame in which its target state
 * reports finished. Firing clears the finished flag, and nothing in this class sets it back, so
 * reposting repeats frame after frame. Dispose removes the frame handler; until then the root
 * state keeps calling OnUpdate.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using System;

namespace ReelEngine.GameStateMachine.Transitions.Infra
{
    /// <summary>
    /// An event transition that reposts the last response event once the target state has finished.
    /// </summary>
    /// <typeparam name="TResponse"></typeparam>
    public class RepostEventTransition<TResponse> : BusinessLogicTransition<TResponse>, IDisposable
        where TResponse : ISpinResponse
    {
        private bool _isFinished = true;
        public ExclusiveState RootState { get; private set; }
        public bool IsFinished
        {
            get { return _isFinished; }
        }

        public RepostEventTransition(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, responseHolder)
        {
            rootState.FramePulse.FramePulsate += OnUpdate;
            RootState = rootState;
        }

        protected override void OnTrigger(Event e)
        {
            _isFinished = false;
            base.OnTrigger(e);
        }

        protected virtual void OnUpdate(float time)
        {
            if (TargetState.IsFinished() && !_isFinished)
            {
                RootState.SendEvent(new ResponseEvent<TResponse>(ResponseHolder.CurrentResponse));
            }
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Accepts every response event without looking at its contents.
            return true;
        }

        public void Dispose()
        {
            RootState.FramePulse.FramePulsate -= OnUpdate;
        }
    }
}
