/*
 * Transition that fires only when the base repost test passes and the slot game engine reports
 * that the slot is accelerated.
 */
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class WaitAccelerationCompleteTransition<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// Filled lazily on the first EventTest and then reused for the life of the transition.
        /// </summary>
        private ISlotGameEngine _gameEngine;

        public WaitAccelerationCompleteTransition(ServiceContainer container,
                                                  AbstractState sourceState,
                                                  ExclusiveState rootState, 
                                                  ResponseHolder<TResponse> responseHolder) 
            : base(sourceState, rootState, responseHolder)
        {
            _container = container;
        }

        public override bool EventTest(Event e)
        {
            if (_gameEngine == null)
            {
                // The provider lookup is made here rather than in the constructor, so the
                // container only needs the engine provider once events start arriving.
                _gameEngine = _container.GetService<ISlotGameEngineProvider>().GameEngine;
            }
            return base.EventTest(e) && _gameEngine.IsSlotAccelerated;
        }
    }
}
