/*
 * Drives a spin animation on a node found by id under the game node, tied to the spin state
 * machine. Entering Accelerate sends the start animation event, and Stopping waits for the node to
 * reach a target stop state and then plays the stop animation. ImmediatelyStop sends the idle
 * event. The node's own states raise TargetStateEntered and start or stop a sound. Every hook is
 * chained onto the existing enter action rather than replacing it, and without the node or its
 * state machine each added step takes no time.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using reelengine.pcl;
using System;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using Pulse.Fsm;
using ReelEngine.Utils;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class SpinAnimationProvider : GameComponentProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Add and remove take a lock so subscription changes do not race. The stored delegate is
        /// invoked by the handler registered on the target states, and WaitForAction listens to
        /// this event by name.
        /// </summary>
        public event Action TargetStateEntered
        {
            add
            {
                lock (_eventLock)
                {
                    _targetStateEntered += value;
                }
            }
            remove
            {
                lock (_eventLock)
                {
                    _targetStateEntered -= value;
                }
            }
        }
        private Action _targetStateEntered;
        private readonly object _eventLock = new object();

        /// <summary>
        /// Looks up the game node on first use and caches it.
        /// </summary>
        private Node Root
        {
            get
            {
                if (_root == null)
                {
                    _root = Container.GetService<ISlotGame>().GameNode;
                }
                return _root;
            }
        }
        private Node _root;

        private readonly Node _animHolder;

        private readonly string _startAnimName;
        private readonly string _stopAnimName;
        private readonly string _idleStateName;
        private readonly int _stopAnimDuration;

        public SpinAnimationProvider(ServiceContainer container, string animHolderId, List<string> targetStopStates, string startAnimName = "start", string stopAnimName = "stop", string idleStateName = "idle", string soundName = "bg_anim_sound") : base(container)
        {
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _startAnimName = startAnimName;
            _stopAnimName = stopAnimName;
            _idleStateName = idleStateName;
            _animHolder = Root.FindById(animHolderId);

            if(_animHolder != null && _animHolder.StateMachine != null)
            {
                var startAnimState = _animHolder.StateMachine.FindStateById(_startAnimName);
                var stopAnimState = _animHolder.StateMachine.FindStateById(_stopAnimName);

                // Length of the stop state's enter action, or 0 if the state is missing. Stopping
                // waits this long after sending the stop event.
                _stopAnimDuration = stopAnimState != null ? (stopAnimState.EnterAction as AbstractIntervalAction).Duration : 0;

                var sound = _reelsSoundModel.GetSoundInstance(soundName);
                // The earlier Accelerate action runs first, then the start event. The start action
                // is built only when Accelerate is entered.
                _gameStateMachine.Accelerate.EnterAction = new SequenceAction(_gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0), new LazyAction(SpinAnimationAction));

                Action handler = () =>
                {
                    // Each subscriber is invoked in turn. With none subscribed, the null check
                    // makes the state entry do nothing.
                    _targetStateEntered?.GetInvocationList().ForEach(h => h.DynamicInvoke());
                };

                // targetStopStates must not be null here, and names without a matching state are
                // skipped.
                foreach (var stateName in targetStopStates)
                {
                    var state = _animHolder.StateMachine.FindStateById(stateName);
                    if(state != null)
                    {
                        state.Entered += handler;
                    }
                }

                // The sound restarts each time the start state is entered and stops when the
                // holder enters idle. If the holder lacks either state, that half is not wired.
                if(startAnimState != null)
                    startAnimState.Entering += () =>
                    {
                        sound.Stop("");
                        sound.Play("");
                    };

                var idleState = _animHolder.StateMachine.FindStateById(idleStateName);
                if(idleState != null)
                    idleState.Entered += () => sound.Stop("");
            }

            var onStoppingActionTmp = _gameStateMachine.Stopping.EnterAction;
            // Stopping first waits until the holder enters one of the target stop states, then
            // plays the stop animation for its full duration, and only then runs the earlier
            // Stopping action. Without a holder state machine the wait is skipped.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                new LazyAction(() => _animHolder != null && _animHolder.StateMachine != null
                    ? new WaitForAction(this, nameof(TargetStateEntered))
                    : new EmptyIntervalAction(0)),
                new LazyAction(StopAnimationAction),
                onStoppingActionTmp ?? new EmptyIntervalAction(0));

            var onImmediatelyStopActionTmp = _gameStateMachine.ImmediatelyStop.EnterAction;
            // Runs the earlier ImmediatelyStop action first, then sends the idle event, which also
            // stops the sound through the idle handler when the idle state exists.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                onImmediatelyStopActionTmp ?? new EmptyIntervalAction(0),
                new FuncIntervalAction(StopSpinAnimation));
        }

        private void StopSpinAnimation()
        {
            if (_animHolder != null && _animHolder.StateMachine != null)
            {
                _animHolder.StateMachine.SendEvent(new ParamEvent<string>(_idleStateName));
            }
        }

        private AbstractAction SpinAnimationAction()
        {
            if (_animHolder == null || _animHolder.StateMachine == null)
            {
                return new EmptyIntervalAction(0);
            }

            return new FuncIntervalAction(() =>
            {
                _animHolder.StateMachine.SendEvent(new ParamEvent<string>(_startAnimName));
            });
        }

        /// <summary>
        /// Sends the stop event and then holds for _stopAnimDuration, so the Stopping sequence only
        /// moves on once the stop animation has had its full length.
        /// </summary>
        private AbstractAction StopAnimationAction()
        {
            if (_animHolder == null || _animHolder.StateMachine == null)
            {
                return new EmptyIntervalAction(0);
            }

            return new SequenceAction(new FuncIntervalAction(() =>
            {
                _animHolder.StateMachine.SendEvent(new ParamEvent<string>(_stopAnimName));
            }), new EmptyIntervalAction(_stopAnimDuration));
        }
    }
}
