/*
 * Displays the end-of-free-spins popup and runs its win/lose, count-up, rebuy and close behaviour.
 * The controller fills it through Display, SetWinNode, SetTotalWin, SetSpinsWin, SetRebuyState and
 * SetMode, and it listens to the ReBuySpins and CloseClicked events that the view raises. The
 * state these setters leave behind decides how a back-to-game tap closes the popup. _hasWin picks
 * the close transition, _animateTotalWin and _activator show whether a count-up may still be
 * running, and CurrentMode can skip the transition entirely.
 */
using Solrivex.Common.Payments;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using System.Linq;
using Event = Pulse.Events.Event;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    /// <summary>
    /// Popup view. The "page" node's state machine carries the win/lose states and their
    /// "winClose"/"loseClose" transitions. Total win can count up from zero.
    /// </summary>
    internal class ExtendedEndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : ExtendedEndFreeSpinsPopupController
    {
        /// <summary>
        /// Every use checks this node and its state machine for null, so a layout without a "page"
        /// node still opens and closes, just without win/lose states.
        /// </summary>
        private readonly Node _page;
        /// <summary>
        /// The controller sets this before Display, and OnBackToGameClicked checks it against
        /// _noWinLoseCloseModes.
        /// </summary>
        public string CurrentMode;
        /// <summary>
        /// Holds the last value passed to SetWinNode, so the close uses the transition that matches
        /// the state shown: true gives "winClose" and false gives "loseClose".
        /// </summary>
        private bool _hasWin = false;
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
        private bool _closeOnAnimFinished;
        /// <summary>
        /// When null, every mode plays its close transition.
        /// </summary>
        private readonly List<string> _noWinLoseCloseModes;

        /// <summary>
        /// Runs the total-win count-up. OnBackToGameClicked reads this activator to find out
        /// whether the count-up has finished.
        /// </summary>
        private ActionActivator _activator;
        /// <summary>
        /// A separate activator for the delayed close, so stopping it leaves the count-up activator
        /// alone.
        /// </summary>
        private ActionActivator _delayActivator;
        /// <summary>
        /// Records whether the last SetTotalWin call animated. Only an animated total can lead to
        /// the delayed close.
        /// </summary>
        private bool _animateTotalWin;
        
        /// <summary>
        /// Both events start with an empty delegate, so raising them with no subscribers does not
        /// throw.
        /// </summary>
        public event Action ReBuySpins = delegate { };
        public event Action CloseClicked = delegate { };

        public override string PopupId => SlotPopups.EndFreeSpins;

        public ExtendedEndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter,
            bool closeOnAnimFinished = false, List<string> noWinLoseCloseModes = null)
            : base(parent, view)
        {
            _activator = new ActionActivator(_viewContainer.Game);
            _delayActivator = new ActionActivator(_viewContainer.Game);
            _priceFormatter = priceFormatter;
            _closeOnAnimFinished = closeOnAnimFinished;
            _noWinLoseCloseModes = noWinLoseCloseModes;

            _page = _view.FindById<Node>("page");
            // Every node with this id is collected, and each one gets its own handler further
            // down.
            var backToGames = view.FindAllById<AbstractButtonNode>("back_to_game");
            var rebuyButton = view.FindAllById<AbstractButtonNode>("rebuy_btn");
            if (rebuyButton != null && rebuyButton.Count > 0)
            {
                foreach (var abstractButtonNode in rebuyButton)
                {
                    // Each rebuy button raises ReBuySpins, which the controller handles.
                    abstractButtonNode.Clicked += OnReBuySpinsClicked;
                }
            }

            // With closeOnAnimFinished, the popup closes when either close state's enter action
            // finishes. The handler removes itself from both states, so it fires once.
            if (closeOnAnimFinished)
            {
                AbstractState winState, loseState;
                const string winStateName = "winClose", loseStateName = "loseClose";

                if (_page != null && _page.StateMachine != null &&
                    (winState = _page.StateMachine.FindStateById(winStateName)) != null &&
                    (loseState = _page.StateMachine.FindStateById(loseStateName)) != null)
                {
                    // The delegate is declared as null first so the lambda can refer to itself
                    // when it unsubscribes.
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

            // Each lambda captures its own button, so only the tapped button is disabled and later
            // re-enabled.
            backToGames.ForEach(closeButton => { closeButton.Clicked += () => OnBackToGameClicked(closeButton); });
        }

        /// <summary>
        /// If the count-up is still running, it is jumped to its end, and the popup closes after a
        /// 1000 ms delay instead of playing the close transition. The button is disabled until
        /// closing so repeated taps do nothing.
        /// </summary>
        protected void OnBackToGameClicked(AbstractButtonNode button)
        {
            // Raised before any closing work, so the controller's view updater runs while the
            // popup is still showing.
            CloseClicked();
            button.IsTouchable = false;

            // If SetWinNode was given false, this is "loseClose".
            var closeTransitionName = $"{(_hasWin ? "win" : "lose")}Close";
            // This must be read before End(), which finishes the action and would make it look
            // done.
            var totalWinTextAnimationEnded = _activator.Action == null || _activator.Action.IsDone;
            _activator.End();

            if (_animateTotalWin && !totalWinTextAnimationEnded)
            {
                _delayActivator.Action = new SequenceIntervalAction(new AbstractIntervalAction[]
                {
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(() =>
                    {
                        // The delay activator is stopped before Close. The button is re-enabled so
                        // it works on the next show.
                        _delayActivator.Stop();
                        Close();
                        button.IsTouchable = true;
                    }, doActionOnEnd: true)
                });
                _delayActivator.Start();
            }
            else
            {
                AbstractState closeState;
                // The close transition plays only if the page defines the state and the current
                // mode is not excluded. Otherwise the popup closes at once.
                if (_page != null && _page.StateMachine != null &&
                    (closeState = _page.StateMachine.FindStateById(closeTransitionName)) != null && (_noWinLoseCloseModes == null || !_noWinLoseCloseModes.Contains(CurrentMode)))
                {
                    // This uses the same self-removing delegate pattern as the constructor, so
                    // each tap's handler fires at most once.
                    Action action = null;
                    action = () =>
                    {
                        closeState.EnterAction.Done -= action;
                        Close();
                        button.IsTouchable = true;
                    };
                    // It is subscribed before SendEvent, so a Done raised while the event is
                    // handled is still caught.
                    closeState.EnterAction.Done += action;
                    _page.StateMachine.SendEvent(new ParamEvent<string>(closeTransitionName));
                }
                else
                {
                    Close();
                    button.IsTouchable = true;
                }
            }
        }

        public void SetTotalWin(double totalWin, bool withAnim = false)
        {
            // Recorded even when withAnim is false, so a static total never triggers the delayed
            // close.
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
        
        /// <summary>
        /// Enabling rebuy requires a non-null option. The price falls back to 0 when unset. Nothing
        /// happens unless both the button-state nodes and the price texts exist.
        /// </summary>
        public void SetRebuyState(bool isRebuy, ReelEngine.NetAPI.PaymentOption option)
        {
            // Every node matching these ids is updated, so several button sets can share one
            // state.
            var nodes = _view.FindAllById<Node>("ButtonStates");
            var prices = _view.FindAllById<BitmapTextNode>("RebuyPrice");
            if (nodes != null && prices != null && nodes.Count > 0 && prices.Count > 0)
            {
                if (isRebuy)
                {
                    foreach (var priceNode in prices)
                    {
                        _priceFormatter.SetRebuyPrice(priceNode, option.ProviderProductId, option.Price ?? 0);
                    }
                    foreach (var node in nodes)
                    {
                        // The "rebuy" event switches each button-state machine to its rebuy look,
                        // and "default" switches it back.
                        node.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                    }
                }
                else
                {
                    foreach (var node in nodes)
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }
        }

        public void SetSpinsWin(int spinsWin)
        {
            // The same count goes to both the win and the lose text, so whichever page state is
            // showing has it.
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        public void SetWinNode(bool hasWin)
        {
            // Stored even when the page node is missing, so the close transition name still
            // follows the result.
            _hasWin = hasWin;
            if (_page != null && _page.StateMachine != null)
            {
                var transitionName = "win";
                if (!hasWin)
                {
                    transitionName = "lose";
                }

                // Sends "win" for a positive total and "lose" otherwise. The controller passes
                // totalWin > 0.
                _page.StateMachine.SendEvent(new ParamEvent<string>(transitionName));
            }
        }

        public void SetMode(string modePickerId, string mode)
        {
            var modeHolders = _view.FindAllById<Node>(modePickerId);

            // Holders without a state machine are skipped. Every other holder receives the mode
            // name as an event.
            foreach (var modeHolder in modeHolders)
            {
                if (modeHolder.StateMachine != null)
                {
                    modeHolder.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }

        private void SetTextById(string name, double value)
        {
            var items = _view.FindAllById<BitmapTextNode>(name);
            // A missing text id just leaves nothing to update.
            if (items != null)
            {
                foreach (var node in items)
                {
                    node.Text = NumberFormatter.Format(value);
                }
            }
        }
        
        /// <summary>
        /// Counts from 0 to value over 4000 ms, with time rounded to 3 decimals and values to two
        /// decimals. For example, value 1000 at t=0.5 shows 500. The interpolation ignores the start
        /// value, which is 0 here anyway.
        /// </summary>
        private void SetTextByIdWithAnim(string name, double value)
        {
            var texts = _view.FindAllById<BitmapTextNode>(name);
            // Every text is set to 0 first, so the count-up starts from 0 on screen.
            texts.ForEach(t => t.Text = NumberFormatter.Format(0));

            var textAnimationDuration = 4000;
            
            // Rounds progress to three decimals. For example, 0.12345 becomes 0.123.
            Func<float, float> timeFunction = (float t) => (float) Math.Round(t, 3);

            var textAnimation = new InterpolateIntervalAction<double>
            {
                Duration = textAnimationDuration,
                StartValue = 0,
                EndValue = value,
                InterpolateFunction = (value1, value2, amount) =>
                    Math.Round(value2 * amount, 2)
            };
            textAnimation.WithTimeFunction(timeFunction);
            // Every step of the count-up writes the formatted value into all matching text nodes.
            textAnimation.ValueChange += v =>
                texts.ForEach(t => t.Text = NumberFormatter.Format(v));
            // The trailing function stops the activator once the count-up has finished.
            _activator.Action = new SequenceIntervalAction(new AbstractIntervalAction[]
            {
                textAnimation,
                new FuncIntervalAction(() =>
                {
                    _activator.Stop();
                }, doActionOnEnd: true)
            });
            _activator.Start();
        }

        private void OnReBuySpinsClicked()
        {
            // The controller subscribes WaitForReBuy here, so this tap starts the payment attempt.
            ReBuySpins();
        }
    }
}
