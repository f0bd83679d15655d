/*
 * Manages the three-position volatility selector and its tooltip. The constructor places a touch
 * node over the scroll holder and puts checks in front of the entry actions of the Init,
 * RegularSpins and Accelerate states. Init restores the saved position from the response, and the
 * first-time tooltip stays up until a spin accelerates or a position is picked. MoveTo0, MoveTo1
 * and MoveTo2 start a shift animation, switch the tooltip and set the session volatility to the
 * position plus one. _isStateFinished blocks a new move until the running shift's enter action
 * reports Done, and only then does _currentButton change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game117VolatilityChooseController : Node
    {
        private Node _root;
        private Node _tooltip;
        private SlotSession _slotSession;

        private Node _holderScroll;
        private Node _volatility;

        /// <summary>
        /// Selector position 0, 1 or 2; it starts at 1 and is replaced by RecoverVolatility when
        /// Init is entered.
        /// </summary>
        private int _currentButton;
        
        /// <summary>
        /// False while a shift animation runs; touches and moves are ignored until it turns true
        /// again.
        /// </summary>
        private bool _isStateFinished;
        /// <summary>
        /// True until the first-time tooltip has been dismissed, either by an accelerating spin or
        /// by the first move.
        /// </summary>
        private bool _isFirstTime;

        protected readonly ReelsEngine ReelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        
        public bool IsStateFinished => _isStateFinished;
        
        public Game117VolatilityChooseController(ServiceContainer container, Game game) : base(game)
        {
            _isStateFinished = true;
            _isFirstTime = true;
            _container = container;
            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            ReelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _root = container.GetService<ISlotGame>().GameNode;
            _tooltip = _root.FindById("tooltips");
            

            _volatility = _root.FindById<Node>("volatility");
            _holderScroll = _root.FindById<Node>("scroll_holder");

            // The touch node copies the scroll holder's size and position and is added beside the
            // volatility node under the same parent, so touches over the scroll area reach it.
            VolatilityNode volatilityNode = new VolatilityNode(_container, game);   
            volatilityNode.BoundingRect.Width = _holderScroll.BoundingRect.Width;
            volatilityNode.BoundingRect.Height = _holderScroll.BoundingRect.Height;
            volatilityNode.TransformModel.Position = new Vector2D(_holderScroll.TransformModel.Position.X, _holderScroll.TransformModel.Position.Y); 
            _volatility.Parent.AddChild(volatilityNode);

            // Each wrapper runs its check first and then the state's previous entry action, or an
            // empty action if there was none, so existing entry behaviour is kept.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(() => new FuncIntervalAction(() =>
            {
                if (_isFirstTime)
                {
                    // The tooltip is dismissed here only for regular spins or for free spin
                    // responses whose event is "finished" or "groupSwitched"; other free spins
                    // keep the flag set.
                    if (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                        (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                         (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" ||
                          _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")))
                    {
                        _isFirstTime = false;
                        // It is hidden only when the tooltip has a state machine and its first
                        // active state is not already "default".
                        if (_tooltip.StateMachine != null && _tooltip.StateMachine.GetActiveStates().FirstOrDefault()?.Id != "default")
                        {
                            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_start_hide"));
                        }
                    }
                }
            })),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction());
            
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(new LazyAction(() => new FuncIntervalAction(() =>
                {
                    if (_isFirstTime)
                    {
                        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_start_show"));
                    }

                })),
                _gameStateMachine.RegularSpins.EnterAction ?? new EmptyIntervalAction());
            // Init restores the selector before the tooltip decision, and the start tooltip is
            // skipped when the session resumes in free spins.
            _gameStateMachine.Init.EnterAction = new SequenceAction(new LazyAction(() => new FuncIntervalAction(() =>
                {
                    RecoverVolatility();
                    if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
                        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_start_show"));
                })),
                _gameStateMachine.Init.EnterAction ?? new EmptyIntervalAction());
            _currentButton = 1;
        }
        
        /// <summary>
        /// Returns the index of the holder whose world Y range strictly contains y; for example,
        /// holder_1 at Y 100 with height 50 takes y 120, while y 100 falls through. Outside all
        /// holders, a y past the scroll holder's top maps to 0 and anything else to 2.
        /// </summary>
        public int DestinationForTouch(int y)
        {
            for (int i = 0; i < 3; i++)
            {
                Node holder = _root.FindById("holder_" + i);
                if (y > holder.GetWorldPosition().Y && y < holder.GetWorldPosition().Y + holder.BoundingRect.Height)
                    return i;
            }

            Node scroll = _root.FindById("scroll_holder");
            if (y > scroll.GetWorldPosition().Y)
                return 0;

            return 2;
        }

        private void RecoverVolatility()
        {
            // Reads the first special symbol group typed "LastVolatility"; its CollectCount is the
            // session volatility and one more than the position.
            List<SpecialSymbolGroup> volatility = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "LastVolatility").ToList();
            if (volatility == null || volatility.Count == 0)
            {
                // With no saved group the selector shows position 0 and the session volatility is
                // 1, the same result as MoveTo0.
                _volatility.StateMachine.SendEvent(new ParamEvent<string>("default_0"));
                _slotSession.SetVolatility(1);
                _currentButton = 0;
                return;
            }     
             
            // With CollectCount 3 this sends "default_2", sets volatility 3 and position 2; a
            // missing count gives "default_-1", volatility 0 and position -1.
            _volatility.StateMachine.SendEvent(new ParamEvent<string>("default_" + (volatility.FirstOrDefault().CollectCount.GetValueOrDefault() - 1).ToString()));
            _slotSession.SetVolatility(volatility.FirstOrDefault().CollectCount ?? 0);
            _currentButton = (volatility.FirstOrDefault().CollectCount ?? 0) - 1;
        }

        private void TooltipChange(int currentButton)
        {
            // On the first change the start tooltip is hidden first, and the per-position tooltip
            // is sent only when the hide state's enter action finishes; the handler removes itself
            // so it fires once.
            if (_isFirstTime)
            {
                _isFirstTime = false;
                Action doneCloseAction = null;
                doneCloseAction = () =>
                {
                    _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_" + currentButton));
                    _tooltip.StateMachine.FindStateById("tooltip_start_hide").EnterAction.Done -= doneCloseAction;
                };
                _tooltip.StateMachine.FindStateById("tooltip_start_hide").EnterAction.Done += doneCloseAction;
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_start_hide"));
            }
            else _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_" + currentButton));
        }
        
        public void MoveTo0()
        {
            if (_currentButton != 0 && _isStateFinished)
            {
                Action doneAction = null;
                doneAction = () =>
                {
                    _isStateFinished = true;
                    _volatility.StateMachine.FindStateById("shift_" + _currentButton + "_0").EnterAction.Done -= doneAction;
                    _currentButton = 0;
                };
                // The Done handler is attached before the event is sent, so it is in place when
                // the shift finishes. It rebuilds the state id from the old _currentButton, which
                // is why the position changes only after unsubscribing.
                _volatility.StateMachine.FindStateById("shift_" + _currentButton + "_0").EnterAction.Done += doneAction;
                _volatility.StateMachine.SendEvent(new ParamEvent<string>("shift_" + _currentButton + "_0"));
                TooltipChange(0);
                _isStateFinished = false;
                // Session volatility is the position plus one and is set at once, before the
                // animation ends.
                _slotSession.SetVolatility(1);
            }
        }

        public void MoveTo1()
        {
            if (_currentButton != 1 && _isStateFinished)
            {          
                Action doneAction = null;
                doneAction = () =>
                {
                    _isStateFinished = true;
                    _volatility.StateMachine.FindStateById("shift_" + _currentButton + "_1").EnterAction.Done -= doneAction;
                    _currentButton = 1;
                };
                // Same pattern as MoveTo0; for example, from position 2 this plays "shift_2_1" and
                // sets volatility 2.
                _volatility.StateMachine.FindStateById("shift_" + _currentButton + "_1").EnterAction.Done += doneAction;
                _volatility.StateMachine.SendEvent(new ParamEvent<string>("shift_" + _currentButton + "_1"));
                TooltipChange(1);
                _isStateFinished = false;
                _slotSession.SetVolatility(2);
            }
              
        }
        
        public void MoveTo2()
        {
            if (_currentButton != 2 && _isStateFinished)
            {
                Action doneAction = null;
                doneAction = () =>
                {
                    _isStateFinished = true;
                    _volatility.StateMachine.FindStateById("shift_" + _currentButton + "_2").EnterAction.Done -= doneAction;
                    _currentButton = 2;
                };
                // From position 0 this plays "shift_0_2" and sets volatility 3.
                _volatility.StateMachine.FindStateById("shift_" + _currentButton + "_2").EnterAction.Done += doneAction;
                _volatility.StateMachine.SendEvent(new ParamEvent<string>("shift_" + _currentButton + "_2"));
                TooltipChange(2);
                _isStateFinished = false;
                _slotSession.SetVolatility(3);
            }
            
        }     
    }
}
