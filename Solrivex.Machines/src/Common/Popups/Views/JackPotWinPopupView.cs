/*
 * Jackpot win popup view that counts the shown win up to the jackpot amount. It closes either
 * through close buttons or, once the game state machine enters Init, when the scene's "anim" state
 * finishes. GetAnimationAction builds and stores a parallel action, returned rather than started.
 * That action restarts the "text" node's "textanim", interpolates the shown total from 1 to the
 * jackpot, and sends "endanim" after _textAnimDuration. Pressing a close button while this action
 * runs ends it and closes after a 1000 delay. In touch mode, a tap resets the view to "default"
 * and ends the action.
 */
using Pulse;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Actions.Interval;
using ReelEngine.GameComponentsProviders;
using Solrivex.Common.Util;
using Math = System.Math;
using ReelEngine;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    class JackPotWinPopupView : BaseSlotPopupView<JackPotWinPopupController>
    {
        /// <summary>
        /// Delay before the "text" node receives "endanim", counted from the start of the animation
        /// action.
        /// </summary>
        protected readonly int _textAnimDuration;
        /// <summary>
        /// Length of the count-up from 1 to the jackpot total.
        /// </summary>
        protected readonly int _incrementDuration;
        /// <summary>
        /// Set by GetAnimationAction so button and touch handlers can end it early. It stays null
        /// until that method is called.
        /// </summary>
        protected AbstractAction _popupAnimationAction;

        private ActionActivator _delayActivator;
        protected Node _view;
        public override string PopupId => SlotPopups.Jackpot;
        /// <summary>
        /// Remains an empty list unless closeWithButton is true.
        /// </summary>
        protected List<AbstractButtonNode> _closeButtons = new List<AbstractButtonNode>();

        public JackPotWinPopupView(ServiceContainer container, Node parent, Node view, 
            int textAnimDuration, int incrementDuration, bool closeWithButton)
            : base(parent, view)
        {
            _textAnimDuration = textAnimDuration;
            
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _incrementDuration = incrementDuration;
            _view = view;
            if(closeWithButton)
            {
                _closeButtons = view.FindAllById<AbstractButtonNode>("closeBtn");
                foreach (var closeButton in _closeButtons)
                {
                    closeButton.Clicked += OnBackToGameClicked;
                }
            }
            else
            {
                var stateMachineProvider = container.GetService<IGameStateMachineProvider>();
                var stateMachine = stateMachineProvider.GameStateMachine;
                // Scene and touch subscriptions are deferred until the game state machine enters
                // its Init state.
                stateMachine.Init.Entered += () =>
                {
                    SubscribeToSceneAnimationEvents();
                    SubscribeToTouchEvents();
                };
            }
        }

        protected virtual void OnBackToGameClicked()
        {
            // If the count-up is still running, it is ended and the popup closes after a 1000
            // empty interval followed by a function action that stops the activator. If no action
            // was built or it is done, the popup closes at once.
            if (_popupAnimationAction != null && !_popupAnimationAction.IsDone)
            {
                _popupAnimationAction.End();

                _delayActivator.Action = new SequenceIntervalAction(new EmptyIntervalAction(1000), new FuncIntervalAction(() =>
                {
                    _delayActivator.Stop();
                    Close();
                }, true));
                _delayActivator.Start();
            }
            else
            {
                Close();
            }
        }

        protected virtual void SubscribeToSceneAnimationEvents()
        {
            var state = _view.StateMachine?.FindStateById<BaseState>("anim");
            if (state != null)
            {
                // The popup closes when the "anim" state's enter action finishes. A view without
                // that state gets no automatic close.
                state.EnterAction.Done += Close;
            }
        }

        protected virtual void SubscribeToTouchEvents()
        {
            _view.IsTouchable = true;
            // The touchable area runs from the node origin to int.MaxValue in both directions, so
            // taps anywhere right of and below the origin reach the handler.
            _view.TouchableArea = new Rectangle(0, 0, int.MaxValue, int.MaxValue);
            _view.TouchEvent += (sender, e) =>
            {
                // Only the TouchEvent type reacts; other touch event types are ignored.
                if (e is TouchEvent)
                {
                    _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));

                    // Null-conditional, because a tap can arrive before GetAnimationAction has
                    // stored an action.
                    _popupAnimationAction?.End();
                }
            };
        }

        public void SetTotalWin(double totalWin)
        {
            var badges = _view.FindAllById<BitmapTextNode>("total_win_text");
            foreach (var badgeTextNode in badges)
            {
                // Formatted with 2 as the decimal argument. Values coming from the count-up are
                // already rounded to whole numbers.
                badgeTextNode.Text = NumberFormatter.Format(totalWin, 2);
            }
        }

        public virtual AbstractAction GetAnimationAction(double totalJackPotWin)
        {
            // The count-up starts at 1, not 0. Example: for a jackpot of 5000, halfway through the
            // duration the value is 1 + 4999 * 0.5 = 2500.5. Math.Round rounds that half to even,
            // so the label shows 2500.
            var incrementAction = new InterpolateIntervalAction<double>()
            {
                Duration = _incrementDuration,
                StartValue = 1,
                EndValue = totalJackPotWin,
                InterpolateFunction = (value1, value2, amount) =>
                {
                    return value1 + (value2 - value1) * amount;
                },
            };

            incrementAction.ValueChange += (value) => SetTotalWin(Math.Round(value));

            var textAnimNode = _view.FindById("text");

            // Three branches run in parallel: restarting the text animation, the count-up, and a
            // delayed "endanim". The combined action is stored before it is returned.
            _popupAnimationAction = new ParallelAction(new FuncIntervalAction(() =>
            {
                if (textAnimNode != null && textAnimNode.StateMachine != null)
                {
                    // Sending "default" first puts the text node back in its default state before
                    // "textanim" is sent.
                    textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
                }
            }, true), incrementAction, new SequenceAction(new EmptyIntervalAction(_textAnimDuration),
                new FuncIntervalAction(() =>
                {
                    if (textAnimNode != null && textAnimNode.StateMachine != null)
                    {
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
                    }
                }, true)));
            return _popupAnimationAction;
        }
    }
}
