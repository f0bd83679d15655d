/*
 * Shows the end-of-free-spins popup. Callers fill it through SetWinNode, SetSpinsWin, SetTotalWin,
 * SetRebuyState and SetMode. The player leaves through any back_to_game button, or starts a rebuy
 * through ReBuySpins. The win or lose choice from SetWinNode is kept and decides which closing
 * page state plays on exit. An optional total-win count-up runs on _activator; if the player
 * leaves before it ends, closing waits one more second on _delayActivator instead of playing a
 * closing state.
 */
using System;
using System.Collections.Generic;
using ReelEngine.NetAPI;
using reelengine.pcl.DefaultGame.GameComponents;
using Solrivex.Common.Payments.PriceFormatting;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    internal class Game107EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : Game107EndFreeSpinsPopupController
    {
        public override string PopupId
        {
            get { return SlotPopups.EndFreeSpins; }
        }

        /// <summary>
        /// Raised by a rebuy_btn click; it starts with an empty handler, so invoking it needs no
        /// null check.
        /// </summary>
        public event Action ReBuySpins = () => {};

        private readonly Node _page;
        /// <summary>
        /// Set by SetWinNode and read on close to choose between the winClose and loseClose page
        /// states.
        /// </summary>
        private bool _hasWin;
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
        private bool _closeOnAnimFinished;
        private ActionActivator _activator;
        private ActionActivator _delayActivator;
        /// <summary>
        /// Set by SetTotalWin; when true and the count-up is still running at close, closing is
        /// delayed instead of playing a closing state.
        /// </summary>
        private bool _animateTotalWin;

        public Game107EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
        {
            _activator = new ActionActivator(_viewContainer.Game);
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _priceFormatter = priceFormatter;
            _closeOnAnimFinished = closeOnAnimFinished;

            // May be null when the layout has no page node; each use checks for that and falls
            // back to closing directly.
            _page = _view.FindById<Node>("page");

            var closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");
            var rebuyButton = view.FindById<AbstractButtonNode>("rebuy_btn");
            if (rebuyButton != null)
            {
                rebuyButton.Clicked += () => ReBuySpins();
            }

            // One handler is attached to both closing states and removes itself from both the
            // first time it runs, so whichever state finishes first closes the popup once.
            if (closeOnAnimFinished)
            {
                string winStateName = "winClose";
                string loseStateName = "loseClose";
                if (_page != null && _page.StateMachine != null)
                {
                    AbstractState winState;
                    AbstractState loseState;
                    if ((winState = _page.StateMachine.FindStateById(winStateName)) != null &&
                        (loseState = _page.StateMachine.FindStateById(loseStateName)) != null)
                    {
                        Action action = null;
                        action = () =>
                        {
                            winState.EnterAction.Done -= action;
                            loseState.EnterAction.Done -= action;
                            Close();
                        };

                        winState.EnterAction.Done += action;
                        loseState.EnterAction.Done += action;
                    }
                }
            }
            closeButtons.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);
        }

        /// <summary>
        /// Example: after SetWinNode(true) the state name is winClose, and Close runs only after
        /// that state's enter action reports Done.
        /// </summary>
        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            string stateName = (_hasWin ? "win" : "lose") + "Close";
            // Captured before _activator.End() so the check reflects whether the count-up was
            // still running when the button was pressed.
            var isAnimDone = _activator.Action == null || _activator.Action.IsDone;
            _activator.End();
            if (_animateTotalWin && !isAnimDone)
            {
                // Waits 1000 ms after the count-up was cut short, then stops this activator and
                // closes without playing a closing state.
                _delayActivator.Action = new SequenceIntervalAction(
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(() => { _delayActivator.Stop(); Close(); }, doActionOnEnd: true)
                );
                _delayActivator.Start();
            }
            else if (_page != null && _page.StateMachine != null && (closeState = _page.StateMachine.FindStateById(stateName)) != null)
            {
                Action action = null;
                action = () =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                };
                // Subscribed before SendEvent so the handler is already in place even if Done
                // fires during SendEvent.
                closeState.EnterAction.Done += action;
                _page.StateMachine.SendEvent(new ParamEvent<string>(stateName));
            }
            else
            {
                Close();
            }
        }

        public void SetTotalWin(double totalWin, bool withAnim = false)
        {
            _animateTotalWin = withAnim;
            if (withAnim)
            {
                SetTextByIdWithAnim("total_win_text", totalWin);
            }
            else
            {
                SetTextById("total_win_text", totalWin);
            }
        }

        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            var buttonStatesNode = _view.FindById<Node>("ButtonStates");

            var priceText = _view.FindById<BitmapTextNode>("RebuyPrice");

            // Both the ButtonStates node and the RebuyPrice text must exist; otherwise the button
            // state is left unchanged.
            if (buttonStatesNode != null && priceText != null)
            {
                if (isRebuy)
                {
                    // A missing price is passed to the formatter as 0.
                    _priceFormatter.SetRebuyPrice(priceText, option.ProviderProductId, option.Price ?? 0);

                    buttonStatesNode.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                }
                else
                {
                    buttonStatesNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
        }

        public void SetSpinsWin(int spinsWin)
        {
            // The same count goes to both the win and lose texts, so it is correct whichever page
            // state SetWinNode selects.
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        public void SetWinNode(bool hasWin)
        {
            _hasWin = hasWin;
            if (_page != null && _page.StateMachine != null)
            {
                string eventId = "win";
                if (!hasWin)
                {
                    eventId = "lose";
                }
                _page.StateMachine.SendEvent(new ParamEvent<string>(eventId));
            }
        }

        /// <summary>
        /// Sends the mode as an event to every node with the given id; nodes without a state
        /// machine are skipped.
        /// </summary>
        public void SetMode(string modePickerId, string mode)
        {
            var carTypes = _view.FindAllById<Node>(modePickerId);
            foreach (var carType in carTypes)
            {
                if (carType.StateMachine != null)
                {
                    carType.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }

        private void SetTextById(string name, double value)
        {
            List<BitmapTextNode> texts = _view.FindAllById<BitmapTextNode>(name);
            if (texts != null)
            {
                foreach (BitmapTextNode text in texts)
                {
                    // Always formatted with two decimals; the int spin count from SetSpinsWin is
                    // widened to double here.
                    text.Text = NumberFormatter.Format(value, 2);
                }
            }
        }

        private void SetTextByIdWithAnim(string name, double value)
        {
            List<BitmapTextNode> texts = _view.FindAllById<BitmapTextNode>(name);

            // Texts are set to zero first, so they show 0 during the 300 ms lead-in rather than
            // any earlier value.
            texts.ForEach(t => t.Text = NumberFormatter.Format(0.0, 2));

            int duration = 4000;
            // Progress is rounded to three decimals before it reaches the interpolation.
            Func<float, float> timeFunc = t => (float)Math.Round(t, 3);
            // StartValue is not used by the function, which scales EndValue by progress and rounds
            // to two decimals: for 150 at progress 0.5 the text shows 75.00.
            var action = new InterpolateIntervalAction<double>
            {
                Duration = duration,
                StartValue = 0.0,
                EndValue = value,
                InterpolateFunction = (value1, value2, amount) => Math.Round(value2 * amount, 2)
            };
            action.WithTimeFunction(timeFunc);
            action.ValueChange += v => texts.ForEach(t => t.Text = NumberFormatter.Format(v, 2));

            // The sequence is a 300 ms wait, the 4000 ms count-up, then a step that stops the
            // activator once the count reaches the total.
            _activator.Action = new SequenceIntervalAction(
                new EmptyIntervalAction(300),
                action,
                new FuncIntervalAction(() => { 
                    _activator.Stop(); 
                }, doActionOnEnd: true)
            );
            _activator.Start();
        }
    }
}
