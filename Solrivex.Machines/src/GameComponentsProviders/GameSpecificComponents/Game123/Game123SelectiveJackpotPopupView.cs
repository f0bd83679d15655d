/*
 * Shows a jackpot total in a popup and decides how the popup is dismissed. With closeWithButton,
 * each node with id "closeBtn" closes it on click. Otherwise, when the game state machine enters
 * Init, the view subscribes so that finishing a "jackpot{i}" state's enter action closes the
 * popup, and a touch resets the view to "default" and ends the running count-up. SetTotalWin
 * writes a formatted amount into each "total_win_text" node, and GetAnimationAction drives that
 * amount from 1 up to the jackpot total while switching the "text" node's animation states.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Math = System.Math;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game123
{
    public class Game123SelectiveJackpotPopupView : BaseSlotPopupView<Game123SelectiveJackpotPopupController>
    {

        private const string SelectJackpotStateFormat = "jackpot{0}";
        protected readonly int _textAnimDuration;
        protected readonly int _incrementDuration;
        /// <summary>
        /// Holds the last action built by GetAnimationAction; in touch mode, a touch ends it early,
        /// which halts the count-up wherever it has reached.
        /// </summary>
        protected AbstractAction _popupAnimationAction;

        /// <summary>
        /// Stays empty unless closeWithButton is set.
        /// </summary>
        protected List<AbstractButtonNode> _closeButtons = new List<AbstractButtonNode>();

        public override string PopupId => SlotPopups.Jackpot;

        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected Node _view;

        public Game123SelectiveJackpotPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration, 
            int incrementDuration, bool closeWithButton) : base(parent, view)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            
            _textAnimDuration = textAnimDuration;
            _incrementDuration = incrementDuration;
            _view = view;

            if (closeWithButton)
            {
                // Every matching node is wired, so a view with several close buttons closes from
                // any of them.
                _closeButtons = view.FindAllById<AbstractButtonNode>("closeBtn");
                foreach (var closeBtn in _closeButtons)
                {
                    closeBtn.Clicked += OnBackToGameClicked;
                }
            }
            else
            {
                var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
                // The subscriptions wait for Init because SubscribeToSceneAnimationEvents reads
                // the current response, which is taken when Init is entered rather than at
                // construction.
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
            var additionalData = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
            if (additionalData != null)
            {
                // Checks one state per jackpot value index, e.g. three JackPotValues check
                // "jackpot0" to "jackpot2"; states that the view lacks are skipped, and nothing is
                // subscribed unless AdditionalData is an InternalJackpotsSpecGroup.
                for (int i = 0; i < additionalData.JackPotValues.Count; i++)
                {
                    var jackPotState = string.Format(SelectJackpotStateFormat, i);
                    var enterState = _view.StateMachine?.FindStateById(jackPotState);
                    if (enterState != null)
                    {
                        // Closing when the jackpot state's enter action is done dismisses the
                        // popup without a button.
                        enterState.EnterAction.Done += Close;
                    }
                }
            }
        }

        protected virtual void SubscribeToTouchEvents()
        {
            _view.IsTouchable = true;
            // An area of int.MaxValue width and height lets the view take touches anywhere from
            // its origin onward.
            _view.TouchableArea = new Rectangle(0, 0, int.MaxValue, int.MaxValue);

            _view.TouchEvent += (sender, e) =>
            {
                if (e is Pulse.Events.TouchEvent)
                {
                    // A touch resets the view to "default" and ends the count-up, which skips the
                    // rest of the animation.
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
            var textNodes = _view.FindAllById<BitmapTextNode>("total_win_text");
            foreach (var txtNode in textNodes)
            {
                // Formats the amount with two decimal places through NumberFormatter, and every
                // matching node gets the same text.
                txtNode.Text = NumberFormatter.Format(totalWin, 2);
            }
        }

        public virtual AbstractAction GetAnimationAction(double totalJackPotWin)
        {
            // Counts linearly from 1, not 0, up to the total over _incrementDuration, e.g. a total
            // of 1000 at the halfway point gives 1 + 999 * 0.5 = 500.5.
            var interCp = new InterpolateIntervalAction<double> {
                Duration = _incrementDuration,
                StartValue = 1,
                EndValue = totalJackPotWin,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount,
            };
            // Each step is rounded before it is shown; Math.Round rounds halves to even by
            // default, so 500.5 shows as 500.
            interCp.ValueChange += (value) => SetTotalWin(Math.Round(value));

            var textAnimNode = _view.FindById("text");

            // Three branches run together: restart the text animation by sending "default" then
            // "textanim", run the count-up, and send "endanim" after _textAnimDuration. Each text
            // step is skipped if there is no "text" node or it has no state machine.
            _popupAnimationAction = new ParallelAction (
                new FuncIntervalAction(() => { 
                    if(textAnimNode != null && textAnimNode.StateMachine != null)
                { 
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
                } }),
                interCp,
                new SequenceAction(
                    new EmptyIntervalAction(_textAnimDuration),
                    new FuncIntervalAction(() => { 
                        if(textAnimNode != null && textAnimNode.StateMachine != null)
                        {
                            textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
                        }})
                  )
                );

            return _popupAnimationAction;
        }
    }
}
