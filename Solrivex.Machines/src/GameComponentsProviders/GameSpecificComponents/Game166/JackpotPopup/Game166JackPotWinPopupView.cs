/*
 * Shows the Game166 jackpot win popup: it counts the win up on text nodes, plays a text animation
 * through a node's state machine, and closes either from close buttons or by itself. Without close
 * buttons, entering the game state machine's Init state hooks two things: the end of each jackpot
 * state's enter action, and any touch on the popup. The animation it returns is kept, so a close
 * click or a touch can end it early.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.JackpotPopup
{
    public class Game166JackPotWinPopupView : BaseSlotPopupView<Game166JackpotWinPopupController>
    {
        /// <summary>
        /// Wait before the "endanim" event is sent to the text node.
        /// </summary>
        protected readonly int _textAnimDuration;
        /// <summary>
        /// Length of the count-up from 1 to the jackpot amount.
        /// </summary>
        protected readonly int _incrementDuration;
        /// <summary>
        /// Last animation built by GetAnimationAction; close clicks and touches end it.
        /// </summary>
        protected AbstractAction _popupAnimationAction;

        protected List<AbstractButtonNode> _closeButtons = new List<AbstractButtonNode>();
        /// <summary>
        /// Runs the delayed close after a click interrupts a running animation.
        /// </summary>
        private ActionActivator _delayActivator;

        protected Node _view;
        private const string SelectJackpotStateFormat = "jackpot{0}";

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game166JackPotWinPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration, int incrementDuration, bool closeWithButton) : base(parent, view)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _textAnimDuration = textAnimDuration;
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _incrementDuration = incrementDuration;
            _view = view;

            // With close buttons, every node with id "closeBtn" closes the popup; without them,
            // closing relies on the state and touch hooks added when Init is entered.
            if (closeWithButton)
            {
                _closeButtons = view.FindAllById<AbstractButtonNode>("closeBtn");
                foreach (var closeButton in _closeButtons)
                {
                    closeButton.Clicked += OnBackToGameClicked;
                }
            }
            else
            {
                var gameStateMachineProvider = container.GetService<IGameStateMachineProvider>();
                var gameStateMachine = gameStateMachineProvider.GameStateMachine;
                gameStateMachine.Init.Entered += () =>
                {
                    SubscribeToSceneAnimationEvents();
                    SubscribeToTouchEvents();
                };
            }
        }


        public override string PopupId => SlotPopups.Jackpot;

        protected virtual void OnBackToGameClicked()
        {
            // A click during the animation ends it first, then waits an empty 1000 interval before
            // stopping the activator and closing; otherwise the popup closes at once.
            if (_popupAnimationAction != null && !_popupAnimationAction.IsDone)
            {
                _popupAnimationAction.End();
                _delayActivator.Action = new SequenceIntervalAction(new EmptyIntervalAction(1000), new FuncIntervalAction(()=>
                {
                    _delayActivator.Stop();
                    Close();
                },true));
                _delayActivator.Start();
            }
            else
                Close();
        }

        protected virtual void SubscribeToSceneAnimationEvents()
        {
            // Nothing is hooked unless the current response carries an InternalJackpotsSpecGroup.
            // When it does, states are looked up by index, so three jackpot values give jackpot0,
            // jackpot1 and jackpot2, and each state that exists closes the popup when its enter
            // action is done.
            if (_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup specGroup)
            {
                for (int i = 0; i < specGroup.JackPotValues.Count; i++)
                {
                    var currentState = string.Format(SelectJackpotStateFormat, i);

                    var state = _view.StateMachine?.FindStateById<Pulse.Fsm.BaseState>(currentState);
                    if (state != null)
                    {
                        state.EnterAction.Done += Close;

                    }
                }
                // The "credit" state closes the popup in the same way.
                string jpsCredit = "credit";
                var stateCredit = _view.StateMachine?.FindStateById<Pulse.Fsm.BaseState>(jpsCredit);
                if (stateCredit != null)
                {
                    stateCredit.EnterAction.Done += Close;
                }
            }
        }

        protected virtual void SubscribeToTouchEvents()
        {
            _view.IsTouchable = true;
            // The touch area runs from the origin to the largest int size, so any touch on the
            // view counts.
            _view.TouchableArea = new Rectangle(0, 0, int.MaxValue, int.MaxValue);

            _view.TouchEvent += (sender, e) =>
            {
                if (e is TouchEvent)
                {
                    // A touch returns the view to "default" and ends the running animation.
                    _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
                    _popupAnimationAction?.End();
                }
            };
        }

        public void SetTotalWin(double totalWin)
        {
            var total = _view.FindAllById<BitmapTextNode>("total_win_text");
            foreach (var text in total)
            {
                // Every node with id total_win_text gets the same formatted value.
                text.Text = NumberFormatter.Format(totalWin, 2);
            }
        }

        public virtual AbstractAction GetAnimationAction(double totalJackPotWin)
        {
            // Counts linearly from 1 to the jackpot, and each value is rounded before display.
            // Halfway through a 5000 win gives 1 + 4999 * 0.5 = 2500.5, which Math.Round takes to
            // 2500; the final value is also shown rounded.
            var incrementAction = new InterpolateIntervalAction<double>
            {
                Duration = _incrementDuration,
                StartValue = 1,
                EndValue = totalJackPotWin,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };

            incrementAction.ValueChange += value => SetTotalWin(Math.Round(value));

            var textAnimNode = _view.FindById("text");

            // Three parts run together: an immediate reset of the "text" node to "default" and
            // then "textanim", the count-up, and an "endanim" event after _textAnimDuration. A
            // missing node or state machine skips only the text events.
            _popupAnimationAction = new ParallelAction(
                new FuncIntervalAction(() =>
                {
                    if (textAnimNode != null && textAnimNode.StateMachine != null)
                    {
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
                    }
                }, true),
                incrementAction,
                new SequenceAction(
                    new EmptyIntervalAction(_textAnimDuration),
                    new FuncIntervalAction(() =>
                    {
                        if (textAnimNode != null && textAnimNode.StateMachine != null)
                        {
                            textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
                        }
                    }, true)
                )
            );

            return _popupAnimationAction;
        }
    }
}
