/*
 * Drives the animation states of the "Woman" node under the game node for a hammer feature,
 * building Pulse actions that move it between idle, win and collect states through transition
 * states. The _isUp flag records which pose the node is in. MoveUp and MoveDown set it as their
 * first step, and every other state choice reads it to pick the up or down variant.
 * GetHammerAction, RaiseHammerIfNeeded and ActivatePutDownIfNeeded react to icons that pass the
 * supplied isHammer predicate. OnResponseReceived and OnNextSpin move the pose from the current
 * response's respin marker, multiplier credit win and "Free1" free-spin group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194
{
    public class Game194WonderWomanFeatureProvider: ExtendedSlotGameComponentProvider, IThorFeatureProvider
    {
        private readonly Node _thor;
        private readonly Node _root;
        private readonly Func<int, bool> _isHammer;
        private readonly Lazy<Game178MultiplierFeatureProvider> _multiplierFeatureProvider;
        private ActionActivator _putDownActivator;
        private bool _isUp = false;

        public Game194WonderWomanFeatureProvider(ServiceContainer serviceContainer, Func<int, bool> isHammer): base(serviceContainer)
        {
            // The node is looked up once here, so every later state change targets this same
            // instance.
            _root = serviceContainer.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _thor = _root.FindById("Woman");
            _isHammer = isHammer;
            // The multiplier provider is resolved from the container only when OnResponseReceived
            // first reads it, not at construction.
            _multiplierFeatureProvider = new Lazy<Game178MultiplierFeatureProvider>(() => serviceContainer.GetService<Game178MultiplierFeatureProvider>());
        }
        
        /// <summary>
        /// Returns to the idle state of the current pose through "transform2"; the down pose idles
        /// in "downIdle0".
        /// </summary>
        private AbstractAction PutDownHammer()
        {
            if (_isUp)
            {
                return ChangeStateWithTransition2("upIdle");
            }

            return ChangeStateWithTransition2("downIdle0");
        }
         
        /// <summary>
        /// Plays the transition state and, after half its duration, requests the target state
        /// without waiting for it. For example, a transition of 0.8 requests the target at 0.4. The
        /// parallel action finishes when both branches finish.
        /// </summary>
        private AbstractIntervalAction ChangeStateWithTransition(string targetState, string transitionState)
        {
            var transitionDuration = _thor.GetStateDuration(transitionState);
            return new ParallelIntervalAction(
                ChangeState(transitionState),
                new SequenceIntervalAction(
                    new EmptyIntervalAction(transitionDuration / 2),
                    ChangeStateNotWait(targetState)
                )
            );
        }
         
        /// <summary>
        /// The three wrappers fix the transition per use: "transform0" for moving up or down,
        /// "transform1" for raising and "transform2" for putting down.
        /// </summary>
        private AbstractIntervalAction ChangeStateWithTransition0(string targetState)
        {
            return ChangeStateWithTransition(targetState, "transform0");
        }

        private AbstractIntervalAction ChangeStateWithTransition1(string targetState)
        {
            return ChangeStateWithTransition(targetState, "transform1");
        }

        private AbstractIntervalAction ChangeStateWithTransition2(string targetState)
        {
            return ChangeStateWithTransition(targetState, "transform2");
        }

        /// <summary>
        /// If the target state is already active, no change is issued and a zero-length action is
        /// returned. afterState is handed on to the wait action.
        /// </summary>
        private AbstractIntervalAction ChangeState(string targetState, string afterState = null)
        {
            if(_thor.AnyActiveState(targetState))
                return new EmptyIntervalAction(0);
            return new ChangeStateAndWaitDurationAction(_thor, targetState, afterState);
        }
        
        private AbstractIntervalAction ChangeStateNotWait(string targetState, string afterState = null)
        {
            if(_thor.AnyActiveState(targetState))
                return new EmptyIntervalAction(0);
            return new ChangeStateAction(_thor, targetState);
        }

        private AbstractIntervalAction RaiseHammer()
        {
            if (_isUp)
            {
                return ChangeStateWithTransition1("upWin");
            }

            return ChangeStateWithTransition1("downWin");
        }

        /// <summary>
        /// If no new icon passes the hammer predicate, including when the list is empty, the result
        /// is a zero-length action.
        /// </summary>
        public AbstractIntervalAction RaiseHammerIfNeeded(List<int> newIcons)
        {
            if (newIcons.Any(i => _isHammer(i)))
            {
                return RaiseHammer();
            }

            return new EmptyIntervalAction(0);
        }
        
        /// <summary>
        /// If any icon on any reel passes the predicate, the raise runs in parallel with the
        /// delayed fall actions, and the put-down follows once they end. LazyAction builds the
        /// put-down only then, so it reads _isUp at that moment. Callers may pass -1 in cells that
        /// must not count, and the predicate decides how those are treated.
        /// </summary>
        public AbstractAction GetHammerAction(
            List<List<int>> reels, 
            List<AbstractAction> fallActions, 
            int[] delays)
        {
            var needRaise = reels.Any(reel => reel.Any(i => _isHammer(i)));
            if (needRaise)
            {
                return new ParallelAction(
                    RaiseHammer(),
                    new SequenceAction(
                        fallActions.ToParallelWithIntervals(delays), 
                        new LazyAction(PutDownHammer))
                );
            }

            return fallActions.ToParallelWithIntervals(delays);
        }

        public void ActivatePutDownIfNeeded(List<int> newIcons)
        {
            if (newIcons.Any(i => _isHammer(i)))
            {
                ActivatePutDown();
            }
        }

        /// <summary>
        /// Starts a separate activator on the root's frame pulse that puts the hammer down and then
        /// stops itself. Each call replaces the field, so it holds only the most recent activator.
        /// </summary>
        private void ActivatePutDown()
        {
            _putDownActivator = new ActionActivator(_root.FramePulse);
            _putDownActivator.Action = new SequenceAction(
                PutDownHammer(),
                new FuncIntervalAction(_putDownActivator.Stop)
            );
            _putDownActivator.Start();
        }

        private AbstractIntervalAction ActivatePutDownAction()
        {
            return new FuncIntervalAction(ActivatePutDown);
        }
        

        /// <summary>
        /// _isUp is set when the action runs, as its first step, before the "transform0" transition
        /// to the up idle.
        /// </summary>
        private AbstractAction MoveUp()
        {
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => _isUp = true),
                ChangeStateWithTransition0("upIdle")
            );
        }
        
        private AbstractAction MoveDown()
        {
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => _isUp = false),
                ChangeStateWithTransition0("downIdle0")
            );
        }

        /// <summary>
        /// Returns nothing when the response has no special symbol groups. Otherwise the node
        /// should be up for a respin marker, a multiplier credit win or free spins with a "Free1"
        /// group, and it moves only when its pose differs. For example, a node that is down with a
        /// credit win moves up, and a node that is up with all three false moves down.
        /// </summary>
        public AbstractAction OnResponseReceived()
        {
            if(_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                return new EmptyIntervalAction(0);
            
            var needRespin = HasMarker(_gameStateMachine.CurrentResponse, "RespinPositions");
            var hasMultiplier = _multiplierFeatureProvider.Value.HasCreditWin;
            bool isStartNextFreeSpins = _gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(group => group.Name == "Free1");

            var needUp = needRespin || hasMultiplier || isStartNextFreeSpins;
            if (!_isUp && needUp)
            {
                return MoveUp();
            }
            
            if (_isUp && !needUp)
            {
                return MoveDown();
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Any raised win pose is put down first. The node stays up only for a respin marker or
        /// "Free1" free spins whose event is not "finished". Unlike OnResponseReceived, this check
        /// ignores the multiplier, so an up pose held for a credit win alone comes down here after
        /// the put-down.
        /// </summary>
        public AbstractAction OnNextSpin()
        {
            var needRespin = HasMarker(_gameStateMachine.CurrentResponse, "RespinPositions");
            bool isNextFreeSpins = _gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(group => group.Name == "Free1")
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished";
            var needUp = needRespin || isNextFreeSpins;

            AbstractAction putDownIfNeeded = new EmptyIntervalAction(0);
            if (_thor.AnyActiveState("upWin") || _thor.AnyActiveState("downWin"))
            {
                putDownIfNeeded = PutDownHammer();
            }

            if (_isUp && needUp)
            {
                return putDownIfNeeded;
            }

            if (_isUp)
            {
                return new SequenceAction(
                    putDownIfNeeded,
                    MoveDown()
                );
            }
            
            
            
            return putDownIfNeeded;
        }

        public AbstractAction BeforeCollect()
        {
            return ChangeState("upCollect");
        }

        /// <summary>
        /// Plays "upCollectEnd" and hands "upIdle" on as the state that follows it.
        /// </summary>
        public AbstractAction AfterCollect()
        {
            return ChangeState("upCollectEnd", "upIdle");
        }
    }
}
