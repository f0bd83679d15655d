/*
 * Shows the jackpot amount in every "total_win_text" node and, on request, builds an action that
 * counts that amount up while sending a "text" node through its animation states. The controller
 * either calls SetTotalWin for a fixed amount or adds the GetAnimationAction result to its popup
 * sequence. The last animation action is kept in a field, so a touch can end it. Closing is wired
 * once in the constructor: through "closeBtn" buttons, or else through jackpot-state and touch
 * subscriptions made whenever the game state machine enters Init.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    using System;
    using System.Collections.Generic;

    using Solrivex.Common.Util;
    using Solrivex.Machines.Slots.Common;
    using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;

    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Fsm;
    using Pulse.Scene;
    using Pulse.Events;

    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using ReelEngine.DefaultGame.GameComponentsProviders;

    /// <summary>
    /// Shows the jackpot win, counting it up when text animation is used, and closes on a button or
    /// at the end of the jackpot state.
    /// </summary>
    public class Game135SelectiveJackpotPopupView : BaseSlotPopupView<Game135SelectiveJackpotPopupController>
    {
        public override string PopupId => SlotPopups.Jackpot;

        /// <summary>
        /// Same format the controller uses when it posts its state event, giving names such as
        /// "jackpot1".
        /// </summary>
        private const string SelectJackpotStateFormat = "jackpot{0}";

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Delay from the start of the animation action until "endanim" is sent to the text node.
        /// </summary>
        protected readonly int _textAnimDuration;
        /// <summary>
        /// Length of the count-up from 1 to the win.
        /// </summary>
        protected readonly int _incrementDuration;

        /// <summary>
        /// Holds the action most recently returned by GetAnimationAction, and stays null until that
        /// method is first called.
        /// </summary>
        protected AbstractAction _popupAnimationAction;
        protected Pulse.Scene.Node _view;
        /// <summary>
        /// Stays empty unless closeWithButton is set.
        /// </summary>
        protected List<AbstractButtonNode> _closeButtons = new List<AbstractButtonNode>();

        public Game135SelectiveJackpotPopupView(ServiceContainer container, Pulse.Scene.Node parent, Pulse.Scene.Node view, int textAnimDuration, int incrementDuration, bool closeWithButton)
            : base(parent, view)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _textAnimDuration = textAnimDuration;
            _incrementDuration = incrementDuration;
            _view = view;

            if (closeWithButton)
            {
                // Every node with the id "closeBtn" is wired, so any one of them closes the popup.
                _closeButtons = view.FindAllById<AbstractButtonNode>("closeBtn");
                foreach (var button in _closeButtons)
                {
                    button.Clicked += OnBackToGameClicked;
                }
            }
            else
            {
                var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
                // Without a close button, the popup closes when a jackpot state animation ends,
                // and a touch can end the counting.
                gameStateMachine.Init.Entered += () =>
                {
                    SubscribeToSceneAnimationEvents();
                    SubscribeToTouchEvents();
                };
            }
        }

        protected virtual void OnBackToGameClicked()
        {
            Close();
        }

        protected virtual void SubscribeToSceneAnimationEvents()
        {
            // Only responses that carry jackpot data subscribe; one "jackpot" state per jackpot
            // value is looked up, for example "jackpot0" up to "jackpot2" for three values.
            var jackPotSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
            if (jackPotSpecGroup != null)
            {
                for (int payTableIndex = 0; payTableIndex < jackPotSpecGroup.JackPotValues.Count; payTableIndex++)
                {
                    var stateToDetect = string.Format(SelectJackpotStateFormat, payTableIndex);
                    var state = _view.StateMachine?.FindStateById<BaseState>(stateToDetect);
                    if (state != null)
                    {
                        // Close runs when the enter action of that state completes.
                        state.EnterAction.Done += Close;
                    }
                }
            }
        }

        protected virtual void SubscribeToTouchEvents()
        {
            // Touch input is enabled only when there is no close button.
            _view.IsTouchable = true;
            // The touch area covers the whole range of int, so a tap anywhere on the popup is
            // handled.
            _view.TouchableArea = new Rectangle(0, 0, int.MaxValue, int.MaxValue);
            _view.TouchEvent += (sender, e) =>
            {
                if (e is TouchEvent)
                {
                    // The popup state goes back to "default" before the counting is ended.
                    _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
                    if (_popupAnimationAction != null)
                    {
                        // Ending the action jumps the counter to its final value before the state
                        // resets.
                        _popupAnimationAction.End();
                    }
                }
            };
        }

        public void SetTotalWin(double totalWin)
        {
            // Every matching node gets the same text, and nothing changes when no node matches.
            var totalWinNodes = _view.FindAllById<BitmapTextNode>("total_win_text");
            foreach (var bitmapTextNode in totalWinNodes)
            {
                bitmapTextNode.Text = NumberFormatter.Format(totalWin);
            }
        }

        public virtual AbstractAction GetAnimationAction(double totalJackPotWin)
        {
            // The count runs from 1 to the win over _incrementDuration and each step is rounded,
            // so the text shows whole numbers.
            var totalIntervalAction = new InterpolateIntervalAction<double>
            {
                Duration = _incrementDuration,
                StartValue = 1,
                EndValue = totalJackPotWin,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };
            // Math.Round rounds midpoints to even by default, so a value of 2.5 is shown as 2 and
            // 3.5 as 4.
            totalIntervalAction.ValueChange += value => SetTotalWin(Math.Round(value));

            // When this node is missing or has no state machine, both text events are skipped but
            // the counting still runs.
            var textAnimNode = _view.FindById("text");
            _popupAnimationAction = new ParallelAction(
                                                       new FuncIntervalAction(() =>
                                                       {
                                                           if (textAnimNode != null && textAnimNode.StateMachine != null)
                                                           {
                                                               // Sending "default" first resets the text node
                                                               // before "textanim" starts its animation.
                                                               textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                                               textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
                                                           }
                                                       }
                                                       , true)
                                                       , totalIntervalAction
                                                       , new SequenceAction(
                                                           new EmptyIntervalAction(_textAnimDuration),
                                                           new FuncIntervalAction(() =>
                                                           {
                                                               if (textAnimNode != null && textAnimNode.StateMachine != null)
                                                               {
                                                                   // This event is timed from the start of the parallel
                                                                   // action, not from the end of the count, so it can
                                                                   // fire before or after the counter finishes.
                                                                   textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
                                                               }
                                                           }
                                                           , true)
                                                       ));

            // The same instance is returned and stored, so the touch handler ends the action that
            // the controller is running.
            return _popupAnimationAction;
        }
    }
}
