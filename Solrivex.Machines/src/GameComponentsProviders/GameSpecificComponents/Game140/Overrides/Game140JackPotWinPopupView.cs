/*
 * Shows the jackpot win amount and drives its animations. The constructor picks one closing path.
 * With closeWithButton, every node with id closeBtn closes the popup on click. Otherwise, once the
 * game state machine enters Init, the view closes when the scene's "anim" state finishes entering,
 * and any touch sends "default" to the scene and ends the running animation. GetAnimationAction
 * builds the counting and text animation and keeps it in _popupAnimationAction, which both paths
 * check so an unfinished animation is ended first.
 */
using Solrivex.Common.Resources;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponentsProviders;
using System;
using System.Collections.Generic;
using ParamEvent = Pulse.Events.ParamEvent<string>;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
    /// <summary>
    /// View for JackPot win popup.
    /// </summary>
    internal class Game140JackPotWinPopupView : BaseSlotPopupView<Game140JackpotWinPopupController>
    {
        protected readonly int _textAnimDuration;
        protected List<AbstractButtonNode> _closeButtons = new List<AbstractButtonNode>();
        protected readonly int _incrementDuration;

        /// <summary>
        /// Last action built by GetAnimationAction; null until that is called, and ended early by a
        /// close click or a touch.
        /// </summary>
        protected AbstractAction _popupAnimationAction;
        public override string PopupId => SlotPopups.Jackpot;
        /// <summary>
        /// Runs the delayed close scheduled by OnBackToGameClicked.
        /// </summary>
        private ActionActivator _delayActivator;
        protected Node _view;

        /// <summary>
        /// Initializes a new instance of the <see cref="Game140JackPotWinPopupView"/> class.
        /// </summary>
        /// <param name="container">Container.</param>
        /// <param name="parent">Parent node</param>
        /// <param name="view">Popup node</param>
        public Game140JackPotWinPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration, int incrementDuration, bool closeWithButton)
            : base(parent, view)
        {
            _textAnimDuration = textAnimDuration;
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _incrementDuration = incrementDuration;
            _view = view;

            if (closeWithButton)
            {
                _closeButtons = view.FindAllById<AbstractButtonNode>("closeBtn");

                foreach (var button in _closeButtons)
                {
                    button.Clicked += OnBackToGameClicked;
                }
            }
            else
            {
                var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
                // Subscription is deferred until the state machine enters Init rather than done in
                // the constructor.
                gameStateMachine.Init.Entered += () =>
                {
                    SubscribeToSceneAnimationEvents();
                    SubscribeToTouchEvents();
                };
            }
        }

        protected virtual void OnBackToGameClicked()
        {
            // A click while the animation still runs ends it first and closes only after a delay
            // of 1000; with no animation, or a finished one, it closes at once.
            if (_popupAnimationAction != null
                && !_popupAnimationAction.IsDone)
            {
                _popupAnimationAction.End();

                _delayActivator.Action = (new SequenceIntervalAction(
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(() =>
                    {
                        _delayActivator.Stop();
                        Close();
                    }, true)));

                _delayActivator.Start();
            }
            else
            {
                Close();
            }
        }

        protected virtual void SubscribeToSceneAnimationEvents()
        {
            // The close hook is attached only if the view has a state machine with an "anim"
            // state; without one, this path never closes the popup by itself.
            var endState = _view.StateMachine?.FindStateById<BaseState>("anim");
            if (endState != null)
            {
                endState.EnterAction.Done += Close;
            }
        }

        protected virtual void SubscribeToTouchEvents()
        {
            _view.IsTouchable = true;
            // A rectangle from the origin to int.MaxValue in both directions makes a touch
            // anywhere on the view count.
            _view.TouchableArea = new Rectangle(0, 0, int.MaxValue, int.MaxValue);

            _view.TouchEvent += (sender, e) =>
            {
                if (e is TouchEvent)
                {
                    _view.StateMachine.SendEvent(new ParamEvent("default"));

                    if (_popupAnimationAction != null)
                    {
                        // Cancel all the animations
                        _popupAnimationAction.End();
                    }
                }
            };
        }

        public void SetTotalWin(double totalWin)
        {
            // Every node with id total_win_text gets the same formatted value.
            var bitmaps = _view.FindAllById<BitmapTextNode>("total_win_text");

            foreach (var bitmap in bitmaps)
            {
                bitmap.Text = Solrivex.Common.Util.NumberFormatter.Format(totalWin, 2);
            }
        }

        public virtual AbstractAction GetAnimationAction(double totalJackPotWin)
        {
            // Counts the shown win from 1 up to the jackpot over _incrementDuration by linear
            // interpolation; for a jackpot of 501 at amount 0.5 the value is 1 + 500 * 0.5 = 251.
            var incrementIntervalAction = new InterpolateIntervalAction<double>
            {
                Duration = _incrementDuration,
                StartValue = 1, // avoiding total win = 0
                EndValue = totalJackPotWin,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };

            // Rounded so the counter shows whole values while counting.
            incrementIntervalAction.ValueChange += value => SetTotalWin(Math.Round(value));

            var textAnimNode = _view.FindById("text");

            // Three branches run together: restarting the text animation, the count, and the
            // endanim event after _textAnimDuration. The text branches do nothing if the view has
            // no "text" node with a state machine.
            _popupAnimationAction = new ParallelAction(
                new FuncIntervalAction(() =>
                {
                    if (textAnimNode != null && textAnimNode.StateMachine != null)
                    {
                        textAnimNode.StateMachine.SendEvent(new ParamEvent("default"));
                        // Sending default before textanim returns the text to its default state,
                        // so the animation starts over on each popup.
                        textAnimNode.StateMachine.SendEvent(new ParamEvent("textanim"));
                    }
                }, true),
                incrementIntervalAction,
                new SequenceAction(
                    new EmptyIntervalAction(_textAnimDuration),
                    new FuncIntervalAction(() =>
                        {
                            if (textAnimNode != null && textAnimNode.StateMachine != null)
                            {
                                textAnimNode.StateMachine.SendEvent(new ParamEvent("endanim"));
                            }
                        }, true)));

            return _popupAnimationAction;
        }
    }
}
