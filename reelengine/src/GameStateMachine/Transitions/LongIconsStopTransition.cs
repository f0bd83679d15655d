/*
 * Transition whose tests accept every event and every response. Once its target state has finished
 * while it has not, each update posts a new ResponseEvent to the root state, built from the shared
 * holder's CurrentResponse.
 */
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class LongIconsStopTransition<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
	{
		/// <summary>
		/// Service container used to look up the slot game engine.
		/// </summary>
		Pulse.ServiceContainer _container;
		public LongIconsStopTransition(Pulse.ServiceContainer container, AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{
			_container = container;
		}

		public override bool EventTest(Event e)
		{
			// Accepts any event type without the base filtering.
			return true;
		}
			
		protected override void OnUpdate(float time)
		{
			// The send repeats on every update for as long as the target is finished and this
			// transition is not.
			if (TargetState.IsFinished() && !IsFinished)
			{
				RootState.SendEvent(new ResponseEvent<TResponse>(ResponseHolder.CurrentResponse));
			}
		}

		LongSpiningIconEnumerator _iconEnumerator;
		LongSpiningIconEnumerator IconEnumerator
		{
			get
			{
				// Resolved on first read and cached; when the engine's enumerator is another type
				// the as-cast leaves the field null, so the lookup runs again on the next read.
				return _iconEnumerator ?? (_iconEnumerator = ((ReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine).IconsEnumerator as LongSpiningIconEnumerator);
			}
		}

		protected override bool ResponseEventTest (ResponseEvent<TResponse> re)
		{
			return true;
		}
	}
}
