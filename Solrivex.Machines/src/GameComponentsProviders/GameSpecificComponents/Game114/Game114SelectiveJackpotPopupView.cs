/*
 * Jackpot win popup view that counts the win up on screen while playing text state animations,
 * waits a fixed delay, and closes when a jackpot state is entered or after a close click.
 * GetAnimationAction builds the sequence and keeps its count-up part in _popupAnimationAction.
 * OnBackToGameClicked uses that field and _delayAction to cut the running step short.
 * _isCloseClicked carries the click to the final step, which closes the popup and turns the close
 * buttons back on.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game114
{
    internal class Game114SelectiveJackpotPopupView : JackPotWinPopupView
    {
        /// <summary>
        /// Produces state ids jackpot0, jackpot1 and so on, one per jackpot value, which are looked
        /// up on the view's state machine.
        /// </summary>
        private const string SelectJackpotStateFormat = "jackpot{0}";
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private bool _isCloseClicked = false;
        /// <summary>
        /// Pause between the count-up and the final step; ending it early lets the final step run
        /// at once.
        /// </summary>
        protected AbstractAction _delayAction = new EmptyIntervalAction(1000);

        public Game114SelectiveJackpotPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration, int incrementDuration, bool closeWithButton) : base(container, parent, view, textAnimDuration, incrementDuration, closeWithButton)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        protected override void SubscribeToSceneAnimationEvents()
        {
            // States get the Close handler only when the current response carries jackpot group
            // data.
            var groupCollapsingInfo = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
            if (groupCollapsingInfo != null)
            {
                for (var i = 0; i < groupCollapsingInfo.JackPotValues.Count; i++)
                {
                    var enterStateId = string.Format(SelectJackpotStateFormat, i);
                    var state = _view.StateMachine?.FindStateById<BaseState>(enterStateId);
                    if (state != null)
                    {
                        // Entering a jackpot{i} state closes the popup once its enter action is
                        // done; ids with no matching state are skipped.
                        state.EnterAction.Done += Close;
                    }
                }
            }
        }

        protected override void OnBackToGameClicked()
        {
            foreach (var closeButton in _closeButtons)
            {
                closeButton.Active = false;
                closeButton.IsTouchable = false;
            }

            // Read by the final step of the animation sequence, so a click that only cut a step
            // short still ends in Close.
            _isCloseClicked = true;

            // Each click ends only the step that is running: first the count-up, then the delay,
            // and only when both are done does it close directly. Example: a click during the
            // delay ends the delay, and the final step then sees the flag and closes.
            if (_popupAnimationAction != null && !_popupAnimationAction.IsDone)
            {
                _popupAnimationAction.End();
            }
            else if (_delayAction != null && !_delayAction.IsDone)
            {
                _delayAction.End();
            }
            else
            {
                Close();

                foreach (var closeButton in _closeButtons)
                {
                    closeButton.Active = true;
                    closeButton.IsTouchable = true;
                }
            }
        }

        public override AbstractAction GetAnimationAction(double totalJackPotWin)
        {
            // Counts linearly from 1 up to totalJackPotWin over _incrementDuration.
            var textAnimationAction = new InterpolateIntervalAction<double>()
            {
                Duration = _incrementDuration,
                StartValue = 1,
                EndValue = totalJackPotWin,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };

            // Values are rounded before display with default banker's rounding, so halfway through
            // a 1-to-500 count, 250.5 shows as 250.
            textAnimationAction.ValueChange += (value) => SetTotalWin(Math.Round(value));
            var textAnimNode = _view.FindById("text");

            // Three branches run together. One resets the text node's state machine to default and
            // then starts textanim. The second is the count-up. The third sends endanim after
            // _textAnimDuration. A node without a state machine simply skips its events.
            _popupAnimationAction = new ParallelAction(
                new FuncIntervalAction(() =>
                    {
                        if (textAnimNode != null && textAnimNode.StateMachine != null)
                        {
                            textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
                        }
                    }, true),
                textAnimationAction,
                new SequenceAction(
                    new EmptyIntervalAction(_textAnimDuration),
                    new FuncIntervalAction(() =>
                    {
                        if (textAnimNode != null && textAnimNode.StateMachine != null)
                        {
                            textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
                        }
                    }, true)
                ));

            // The final step is created when it is reached. It closes only if a click came in
            // earlier, then clears the flag for the next run and turns the close buttons back on.
            return new SequenceAction(
                _popupAnimationAction,
                _delayAction,
                new LazyAction(() => new FuncIntervalAction(() =>
                {
                    if(_isCloseClicked)
                        Close();
                    _isCloseClicked = false;
                    foreach (var closeButton in _closeButtons)
                    {
                        closeButton.Active = true;
                        closeButton.IsTouchable = true;
                    }
                }, true)));
        }
    }
}
