/*
 * Shows the jackpot popup and controls how it closes. With close buttons, a click ends any running
 * count-up animation and closes after a short delay, or closes at once if nothing is running.
 * Without buttons, each time the game state machine enters Init, the popup subscribes Close to the
 * "jackpotN" states for every jackpot value in the current spin response, and makes the whole view
 * touchable so a tap ends the animation. GetAnimationAction builds the count-up and text animation
 * and keeps it, so both close paths can end it early.
 */
using System.Collections.Generic;

using Pulse;
using Pulse.Fsm;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Actions.Interval;

using Solrivex.Common.Util;

using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;

using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.Common.Popups.Controllers;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class SelectiveJackpotPopupWithCustomSubscriptionsView : BaseSlotPopupView<SelectiveJackpotPopupWithCustomSubscriptionsController>
    {
        /// <summary>
        /// Filled with a jackpot index, giving "jackpot0", "jackpot1" and so on.
        /// </summary>
        private const string SelectJackpotStateFormat = "jackpot{0}";

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        
        /// <summary>
        /// Runs the delayed close sequence started when a close button interrupts the animation.
        /// </summary>
        private ActionActivator _delayActivator;

        protected Node _view;
        
        /// <summary>
        /// Both durations are passed straight to interval actions: the first delays the "endanim"
        /// event, the second is the length of the count-up.
        /// </summary>
        protected readonly int _textAnimDuration;
        protected readonly int _incrementDuration;

        protected AbstractAction _popupAnimationAction;

        public override string PopupId => SlotPopups.Jackpot;

        protected List<AbstractButtonNode> _closeButtons;

        public SelectiveJackpotPopupWithCustomSubscriptionsView(
            ServiceContainer container,
            Node parent,
            Node view,
            int textAnimDuration,
            int incrementDuration,
            bool closeWithButton)
            : base(parent, view)
        {
            _textAnimDuration = textAnimDuration;
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _incrementDuration = incrementDuration;
            _view = view;

            // Starts as an empty list, so _closeButtons is not null when no close buttons are
            // used.
            _closeButtons = new List<AbstractButtonNode>();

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
                // The subscriptions read the current spin response, so they run on each Init entry
                // rather than here; the _gameStateMachine field they use is assigned below, before
                // Init can fire.
                var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
                gameStateMachine.Init.Entered += () =>
                {
                    SubscribeToSceneAnimationEvents();
                    SubscribeToTouchEvents();
                };
            }
            
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        protected virtual void OnBackToGameClicked()
        {
            if (_popupAnimationAction != null && !_popupAnimationAction.IsDone)
            {
                _popupAnimationAction.End();

                // After the animation is ended, waits an interval of 1000 and then stops the
                // activator before closing, so the sequence does not keep running.
                _delayActivator.Action = new SequenceIntervalAction(new EmptyIntervalAction(1000), new FuncIntervalAction(() =>
                {
                    _delayActivator.Stop();
                    Close();
                }, true));

                _delayActivator.Start();
                return;
            }

            Close();
        }

        /// <summary>
        /// Only spin data of type InternalJackpotsSpecGroup is used; any other data, or none,
        /// subscribes nothing.
        /// </summary>
        protected virtual void SubscribeToSceneAnimationEvents()
        {
            var spinResponseData = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
            if (spinResponseData == null)
            {
                return;
            }

            // One state per jackpot value: three values hook "jackpot0" to "jackpot2", and missing
            // states are skipped.
            for (var i = 0; i < spinResponseData.JackPotValues.Count; i++)
            {
                var jackpotState = string.Format(SelectJackpotStateFormat, i);
                var state = _view.StateMachine?.FindStateById<BaseState>(jackpotState);
                if (state != null)
                {
                    state.EnterAction.Done += Close;
                }
            }
        }

        protected virtual void SubscribeToTouchEvents()
        {
            _view.IsTouchable = true;
            // A touch area from the origin to int.MaxValue in both directions makes any touch at
            // non-negative coordinates hit the view.
            _view.TouchableArea = new Rectangle(0, 0, int.MaxValue, int.MaxValue);
            _view.TouchEvent += (sender, e) =>
            {
                if (e is TouchEvent)
                {
                    _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));

                    if (_popupAnimationAction != null)
                    {
                        _popupAnimationAction.End();
                    }
                }
            };
        }

        public void SetTotalWin(double totalWin)
        {
            var totalTextList = _view.FindAllById<BitmapTextNode>("total_win_text");

            foreach (var text in totalTextList)
            {
                text.Text = NumberFormatter.Format(totalWin, 2);
            }
        }
        
        /// <summary>
        /// Only builds and stores the action; the caller must run it. The stored action is what the
        /// close button and touch handlers end early.
        /// </summary>
        public virtual AbstractAction GetAnimationAction(double totalJackPotWin)
        {
            // Linear interpolation from 1 to the win: with a win of 1001 at the halfway point, it
            // gives 1 + 1000 × 0.5 = 501.
            var incrementAnimation = new InterpolateIntervalAction<double>
            {
                Duration = _incrementDuration,
                StartValue = 1,
                EndValue = totalJackPotWin,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };

            // Each step is rounded to a whole number before it is formatted into every total win
            // label.
            incrementAnimation.ValueChange += value => SetTotalWin(System.Math.Round(value));

            var textAnimNode = _view.FindById("text");

            // Runs three parts side by side: an immediate restart of the text animation
            // ("default", then "textanim"), the count-up, and, after _textAnimDuration, the
            // "endanim" event.
            _popupAnimationAction = new ParallelAction(
                new FuncIntervalAction(() =>
                    {
                        if (textAnimNode != null && textAnimNode.StateMachine != null)
                        {
                            textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
                        }
                    }, true),
                incrementAnimation,
                new SequenceAction(new EmptyIntervalAction(_textAnimDuration),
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
