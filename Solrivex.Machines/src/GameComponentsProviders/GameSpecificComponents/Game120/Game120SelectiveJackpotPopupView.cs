/*
 * Shows a jackpot popup that counts the total win up on its text nodes while a text animation
 * plays, then closes through one of two paths chosen in the constructor. With closeWithButton,
 * every "closeBtn" node calls OnBackToGameClicked. Otherwise, each entry into the game state
 * machine's Init state subscribes the view's jackpot states and touch input. GetAnimationAction
 * builds the animation and stores it in _popupAnimationAction, which the click and touch handlers
 * end early.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
    
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
    public class Game120SelectiveJackpotPopupView : BaseSlotPopupView<Game120SelectiveJackpotPopupController>
    {
        protected List<AbstractButtonNode> _closeButtons = new List<AbstractButtonNode>();
        protected readonly int _textAnimDuration;
        protected readonly int _incrementDuration;
        /// <summary>
        /// Null until GetAnimationAction runs, so both handlers check it before ending it.
        /// </summary>
        protected AbstractAction _popupAnimationAction;
        protected Node _view;

        private const string SelectJackpotStateFormat = "jackpot{0}";

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Runs the delayed close in OnBackToGameClicked when the animation is still running.
        /// </summary>
        private ActionActivator _delayActivator;

        public override string PopupId { get { return Common.SlotPopups.Jackpot; } }

        public Game120SelectiveJackpotPopupView(ServiceContainer container, Node parent, Node view,
            int textAnimDuration, int incrementDuration, bool closeWithButton)
            : base(parent, view)
        {
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _textAnimDuration = textAnimDuration;
            _incrementDuration = incrementDuration;
            _view = view;

            if (closeWithButton)
            {
                _closeButtons = view.FindAllById<AbstractButtonNode>("closeBtn");
                foreach (AbstractButtonNode closeButton in _closeButtons)
                {
                    closeButton.Clicked += OnBackToGameClicked;
                }
            }
            else
            {
                // Runs on every Init entry, so subscriptions use the response that is current at
                // that moment.
                _gameStateMachine.Init.Entered += () =>
                {
                    SubscribeToSceneAnimationEvents();
                    SubscribeToTouchEvents();
                };
            }
        }

        protected virtual void OnBackToGameClicked()
        {
            // A running animation is ended first, and Close waits for a 1000-long empty interval
            // instead of running at once; a finished or never-built animation closes immediately.
            if (_popupAnimationAction != null && !_popupAnimationAction.IsDone)
            {
                _popupAnimationAction.End();
                _delayActivator.Action = new SequenceIntervalAction(
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(
                        () =>
                        {
                            // Stops the activator once the delay has elapsed, just before closing.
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
            // When AdditionalData is not a jackpot group, no state gets a close handler.
            InternalJackpotsSpecGroup jackpotsSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
            if (jackpotsSpecGroup != null)
            {
                for (int i = 0; i < jackpotsSpecGroup.JackPotValues.Count; i++)
                {
                    // One state per jackpot value: with three values the ids are "jackpot0",
                    // "jackpot1" and "jackpot2"; any id without a matching state is skipped.
                    string stateId = string.Format(SelectJackpotStateFormat, i);
                    BaseState state = _view.StateMachine != null ? _view.StateMachine.FindStateById<BaseState>(stateId) : null;
                    if (state != null)
                    {
                        // Closes the popup when that state's enter action completes.
                        state.EnterAction.Done += Close;
                    }
                }
            }
        }
        
        protected virtual void SubscribeToTouchEvents()
        {
            _view.IsTouchable = true;
            // Maximal area, so a touch anywhere on the view counts.
            _view.TouchableArea = new Rectangle(0, 0, int.MaxValue, int.MaxValue);
            _view.TouchEvent += (sender, e) =>
            {
                TouchEvent touchEvent = e as TouchEvent;
                if (touchEvent != null)
                {
                    // Sends "default" to the view's state machine and ends any animation, skipping
                    // the rest of the count-up.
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
            // Every node with this id gets the same formatted value.
            List<BitmapTextNode> textNodes = _view.FindAllById<BitmapTextNode>("total_win_text");

            foreach (BitmapTextNode textNode in textNodes)
            {
                textNode.Text = NumberFormatter.Format(totalWin, 2);
            }
        }

        public virtual AbstractAction GetAnimationAction(double totalJackPotWin)
        {
            // Linear interpolation from 1 to the total: with a total of 101, amount 0.5 gives 1 +
            // 100 × 0.5 = 51.
            InterpolateIntervalAction<double> winAnimAction = new InterpolateIntervalAction<double>
            {
                Duration = _incrementDuration,
                StartValue = 1,
                EndValue = totalJackPotWin,
                InterpolateFunction = (value1, value2, amount) => value1 + ((value2 - value1)*amount)
            };
            // Values are rounded before display, so 50.6 shows as 51.
            winAnimAction.ValueChange += (value) => SetTotalWin(Math.Round(value));
            Node textAnimNode = _view.FindById("text");

            // Three branches start together: an immediate text animation trigger, the count-up,
            // and an "endanim" event after _textAnimDuration.
            _popupAnimationAction = new ParallelAction(
                new FuncIntervalAction(() =>
                {
                    if (textAnimNode != null && textAnimNode.StateMachine != null)
                    {
                        // Moves the text node to "default" before "textanim", so the text
                        // animation is entered from the default state each time.
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
                    }
                }, true),
                winAnimAction,
                new SequenceAction(
                    new EmptyIntervalAction(_textAnimDuration),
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
