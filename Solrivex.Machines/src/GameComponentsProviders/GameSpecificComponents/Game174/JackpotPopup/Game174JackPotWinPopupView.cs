/*
 * Popup view that shows a jackpot win as a count-up of the amount next to a text animation. The
 * popup can close in one of two ways, chosen by a constructor flag. With the flag set, it closes
 * when a close button is clicked. Otherwise, once the state machine enters Init, two hooks are
 * installed: each jackpot state of the view is wrapped to close the popup after its animation, and
 * a whole-view touch handler is added. GetAnimationAction stores the action it builds in a shared
 * field. Clicks and touches use that field to end a running animation early.
 */
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.JackpotPopup
{
    internal class Game174JackPotWinPopupView : BaseSlotPopupView<Game174JackpotWinPopupController>
    {
        public override string PopupId => SlotPopups.Jackpot;

        /// <summary>
        /// Delay in milliseconds before the text node receives "endanim".
        /// </summary>
        protected readonly int _textAnimDuration;
        /// <summary>
        /// Length in milliseconds of the count-up from 1 to the jackpot amount.
        /// </summary>
        protected readonly int _incrementDuration;

        /// <summary>
        /// The most recently built animation. Null until GetAnimationAction is called.
        /// </summary>
        protected AbstractAction _popupAnimationAction;

        /// <summary>
        /// Runs the short delay between ending the animation and closing on a button click.
        /// </summary>
        private ActionActivator _delayActivator;
        protected Node _view;

        private const string SelectJackpotStateFormat = "jackpot{0}";

        private readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;

        protected List<AbstractButtonNode> _closeButtons = new List<AbstractButtonNode>();

        public Game174JackPotWinPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration, int incrementDuration, bool closeWithButton)
            : base(parent, view)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _textAnimDuration = textAnimDuration;
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _incrementDuration = incrementDuration;
            _view = view;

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
                // In the touch-to-close mode, the scene and touch hooks are attached on entry to
                // Init, not in the constructor.
                _gameStateMachine.Init.Entered += () =>
                {
                    SubscribeToSceneAnimationEvents();
                    SubscribeToTouchEvents();
                };
                
            }
        }

        /// <summary>
        /// When an animation is still running, it is ended first and the close waits 1000 ms so the
        /// final frame stays visible. Otherwise the popup closes at once.
        /// </summary>
        protected virtual void OnBackToGameClicked()
        {
            if (_popupAnimationAction != null && !_popupAnimationAction.IsDone)
            {
                _popupAnimationAction.End();
                _delayActivator.Action = new SequenceIntervalAction(
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(() =>
                    {
                        // The activator is stopped before Close so the delay sequence does not
                        // stay attached.
                        _delayActivator.Stop();
                        Close();
                    },
                    doActionOnEnd: true)
                );
                _delayActivator.Start();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Each jackpot state's enter action runs alongside a delay of equal length followed by
        /// Close. The popup therefore closes itself once that state's animation has played through.
        /// </summary>
        protected virtual void SubscribeToSceneAnimationEvents()
        {
            var autoClose = new FuncIntervalAction(Close, doActionOnEnd: true);
            foreach (var jackpotPrizeType in Game174ToolbarPrizeStates.PrizeTypeJackpotMap.Values)
            {
                var jpStateId = string.Format(SelectJackpotStateFormat, jackpotPrizeType);
                // Jackpot states the view does not define, or a view without a state machine, are
                // skipped.
                var jpState = _view.StateMachine?.FindStateById<BaseState>(jpStateId);

                if (jpState != null)
                {
                    var enterAction = jpState.EnterAction as ParallelIntervalAction;
                    jpState.EnterAction = new ParallelIntervalAction(new List<AbstractIntervalAction>
                     {
                         enterAction,
                         new SequenceIntervalAction(new EmptyIntervalAction(enterAction.Duration), autoClose)
                     });
                }
            }
        }

        protected virtual void SubscribeToTouchEvents()
        {
            _view.IsTouchable = true;
            // A rectangle from the origin to Int32.MaxValue makes any touch on the view reach the
            // handler.
            _view.TouchableArea = new Rectangle(0, 0, Int32.MaxValue, Int32.MaxValue);

            _view.TouchEvent += (sender, e) =>
            {
                if (e is TouchEvent)
                {
                    // A touch returns the view to "default" and ends any running count-up.
                    _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
                    if (_popupAnimationAction != null)
                    {
                        _popupAnimationAction.End();
                    }
                }
            };
        }

        /// <summary>
        /// Writes the same formatted amount, with two decimals, into every node with id
        /// total_win_text.
        /// </summary>
        public void SetTotalWin(double totalWin)
        {
            List<BitmapTextNode> totalWinList = _view.FindAllById<BitmapTextNode>("total_win_text");
            foreach (var totalWinNode in totalWinList)
            {
                totalWinNode.Text = NumberFormatter.Format(totalWin, 2);
            }
        }

        public virtual AbstractAction GetAnimationAction(double totalJackPotWin)
        {
            // Example: at amount 0.5 with totalJackPotWin 1000, the value is 1 + 999 × 0.5 =
            // 500.5. Math.Round then shows 500, because midpoints round to even.
            var incrementAction = new InterpolateIntervalAction<double>()
            {
                Duration = _incrementDuration,
                StartValue = 1,
                EndValue = totalJackPotWin,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };

            incrementAction.ValueChange += (value) => SetTotalWin(Math.Round(value));

            Node textAnimNode = _view.FindById("text");

            _popupAnimationAction = new ParallelAction(
                new FuncIntervalAction(() =>
                {
                    if (textAnimNode != null && textAnimNode.StateMachine != null)
                    {
                        // Sending "default" before "textanim" makes the text animation start from
                        // its default state each time.
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
                    }
                }, doActionOnEnd: true),
                incrementAction,
                new SequenceAction(
                new EmptyIntervalAction(_textAnimDuration),
                new FuncIntervalAction(() =>
                {
                    if (textAnimNode != null && textAnimNode.StateMachine != null)
                    {
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
                    }
                }, doActionOnEnd: true))
            );

            return _popupAnimationAction;
        }
    }
}
