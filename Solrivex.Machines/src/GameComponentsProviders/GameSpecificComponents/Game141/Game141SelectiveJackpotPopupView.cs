/*
 * Shows the jackpot popup, counts its win text up to the jackpot amount and closes it. The
 * constructor picks one of two closing modes. Either close buttons end a running count-up and
 * close after a short pause, or, each time the game state machine enters Init, the view wires
 * touch handling and the closing of jackpot states. GetAnimationAction builds the count-up and
 * stores it in a shared field. The close and touch handlers read that field and end the action
 * early.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Common.Util;
using Pulse.Events;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    internal class Game141SelectiveJackpotPopupView : BaseSlotPopupView<Game141SelectiveJackpotPopupController>
    {
        public override string PopupId
        {
            get { return SlotPopups.Jackpot; }
        }

        /// <summary>
        /// Filled only when closeWithButton is true; otherwise it stays an empty list.
        /// </summary>
        protected List<AbstractButtonNode> _closeButtons = new List<AbstractButtonNode>();
        private const string SelectJackpotStateFormat = "jackpot{0}";

        /// <summary>
        /// Supplies the current spin response, and the Init state whose Entered event triggers
        /// subscriptions in touch-close mode.
        /// </summary>
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        protected readonly int _textAnimDuration;
        protected readonly int _incrementDuration;

        /// <summary>
        /// Set by GetAnimationAction; it stays null until that method runs, which is why the close
        /// and touch handlers check for null.
        /// </summary>
        protected AbstractAction _popupAnimationAction;
        private ActionActivator _delayActivator;

        protected Node _view;

        /// <summary>
        /// closeWithButton selects the closing mode: buttons with id "closeBtn", or touch and scene
        /// state events hooked on each Init entry.
        /// </summary>
        public Game141SelectiveJackpotPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration, int incrementDuration, bool closeWithButton) :
            base(parent, view)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _textAnimDuration = textAnimDuration;
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _incrementDuration = incrementDuration;
            _view = view;

            if (closeWithButton)
            {
                _closeButtons = view.FindAllById<AbstractButtonNode>("closeBtn");
                foreach (var btn in _closeButtons)
                {
                    btn.Clicked += OnBackToGameClicked;
                }
            }
            else
            {
                _gameStateMachine.Init.Entered += () =>
                {
                    SubscribeToSceneAnimationEvents();
                    SubscribeToTouchEvents();
                };
            } 
        }

        /// <summary>
        /// If the count-up is still running, it is ended first so the final value shows, then the
        /// popup closes after a 1000-unit delay; otherwise the popup closes at once.
        /// </summary>
        protected virtual void OnBackToGameClicked()
        {
            if ((_popupAnimationAction != null) && !_popupAnimationAction.IsDone)
            {
                _popupAnimationAction.End();
                _delayActivator.Action = new SequenceIntervalAction(
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(() =>
                    {
                        // The activator stops itself before closing, so the delay sequence runs
                        // only once.
                        _delayActivator.Stop();
                        Close();
                    }, true)
                );
                
                _delayActivator.Start();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// The touch area is made unbounded, so a touch anywhere on the view counts.
        /// </summary>
        protected virtual void SubscribeToTouchEvents()
        {
            _view.IsTouchable = true;
            _view.TouchableArea = new Rectangle(0, 0, int.MaxValue, int.MaxValue);
            _view.TouchEvent += (sender, e) =>
            {
                if (e is TouchEvent)
                {
                    // Puts the view state machine back into its "default" state and skips the
                    // count-up to its end.
                    _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));

                    if (_popupAnimationAction != null)
                    {
                        _popupAnimationAction.End();
                    }
                }
            };
        }

        /// <summary>
        /// Every node with id "total_win_text" gets the same value, formatted with two decimal
        /// places.
        /// </summary>
        public void SetTotalWin(double totalWin)
        {
            var textNodes = _view.FindAllById<BitmapTextNode>("total_win_text");
            foreach (var node in textNodes)
            {
                node.Text = NumberFormatter.Format(totalWin, 2);
            }
        }

        /// <summary>
        /// Builds three parallel parts: a text animation restart, the coin count-up and a delayed
        /// "endanim" event. It also stores the result so touch or close can end it early.
        /// </summary>
        public virtual AbstractAction GetAnimationAction(double totalJackPotWin)
        {
            var incrementCoinsAction = new InterpolateIntervalAction<double>
            {
                Duration = _incrementDuration,
                StartValue = 1,
                EndValue = totalJackPotWin,
                InterpolateFunction = (value1, value2, amount) => value1 + ((value2 - value1) * amount)
            };
            // Each step is rounded to a whole number before display, so the count-up shows no
            // fractions.
            incrementCoinsAction.ValueChange += (value) => SetTotalWin(System.Math.Round(value));

            var textAnimNode = _view.FindById("text");
            _popupAnimationAction = new ParallelAction(
                new FuncIntervalAction(() =>
                {
                    if (textAnimNode != null && textAnimNode.StateMachine != null)
                    {
                        // Sending "default" before "textanim" restarts the text animation from its
                        // start state.
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
                    }
                }, true),
                incrementCoinsAction,
                new SequenceAction(
                    new EmptyIntervalAction(this._textAnimDuration),
                    new FuncIntervalAction(() =>
                    {
                        if (textAnimNode != null && textAnimNode.StateMachine != null)
                        {
                            textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
                        }
                    }, true)));

            return _popupAnimationAction;
        }

        protected virtual void SubscribeToSceneAnimationEvents()
        {
            // Jackpot data comes from the current response's AdditionalData.
            var gameSpecificObjects = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;

            var jackpotGroup = gameSpecificObjects.JackPotsSpecGroup;
            if(jackpotGroup != null)
            {
                // One state id per jackpot value: index 0 gives "jackpot0", index 2 gives
                // "jackpot2". A missing state is skipped.
                for (var i = 0; i < jackpotGroup.DJackPotValues.Count; i++)
                {
                    var stateId = string.Format(SelectJackpotStateFormat, i);
                    var state = _view.StateMachine?.FindStateById<Pulse.Fsm.BaseState>(stateId);
                    if (state != null)
                    {
                        // The popup closes when the enter action of the chosen jackpot state
                        // finishes.
                        state.EnterAction.Done += Close;
                    } 
                }
            } 
        }
    }
}
