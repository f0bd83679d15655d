/*
 * Shows the end-of-free-spins result on every node with id "page". It writes win and spin counts
 * as two-decimal text, sends "win" or "lose" and mode events to state machines, sets each button
 * state and its rebuy price, and raises ReBuySpins from any "rebuy_btn". Along the way it adds
 * MachinesTestLogger handlers to the states it enters, so state changes are logged.
 * OnBackToGameClicked reads _hasWin, set by SetWinNode. It plays the close state only when there
 * is exactly one page; otherwise it closes at once. Unlike the single-page variant, there is no
 * count-up animation or delayed close.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;
using Solrivex.Common.Payments.PriceFormatting;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class Game120EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : Game120EndFreeSpinsPopupController
    {
        private readonly List<Node> _pages;
        private bool _hasWin;
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
        private bool _closeOnAnimFinished;
        public override string PopupId => SlotPopups.EndFreeSpins;
        public event System.Action ReBuySpins = () => {};

        public Game120EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) :base(parent, view)
        {
            _priceFormatter = priceFormatter;

            _closeOnAnimFinished = closeOnAnimFinished;

            // Holds every node with id "page", and all page-level state events are sent to each of
            // them.
            _pages = _view.FindAllById<Node>("page");

            var closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");

            var rebuyButtons = view.FindAllById<AbstractButtonNode>("rebuy_btn");
            
            foreach (var rebuyButton in rebuyButtons)
            {
                if (rebuyButton != null)
                {
                    rebuyButton.Clicked += () => ReBuySpins();
                }
            }

            // Each page that has both "winClose" and "loseClose" gets its own one-shot handler.
            // That handler detaches itself from both states before calling Close.
            if (closeOnAnimFinished)
            {
                var winStateName = "winClose";
                var loseStateName = "loseClose";

                foreach (var page in _pages)
                {

                    if (page != null && page.StateMachine != null &&
                        page.StateMachine.FindStateById(winStateName) is AbstractState winState &&
                        page.StateMachine.FindStateById(loseStateName) is AbstractState loseState)
                    {
                        void action()
                        {
                            winState.EnterAction.Done -= action;
                            loseState.EnterAction.Done -= action;

                            Close();
                        }

                        winState.EnterAction.Done += action;
                        loseState.EnterAction.Done += action;
                    }
                }
            }
            
            closeButtons.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);
        }

        private void OnBackToGameClicked()
        {
            string closeStateName = (_hasWin ? "win" : "lose") +
                "Close";

            // The close animation path needs exactly one page, and that page must have a state
            // machine with the matching close state. With zero or several pages, the popup closes
            // at once.
            if (_pages != null && _pages.Count == 1 && _pages.FirstOrDefault().StateMachine != null &&
                _pages.FirstOrDefault()?.StateMachine.FindStateById(closeStateName) is AbstractState closeState)
            {
                void action()
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                }

                closeState.EnterAction.Done += action;
                // A new logging handler is attached on every back press, before the event is sent,
                // so the entry is logged.
                closeState.Entered += () => MachinesTestLogger.AddTestLog("End free spins popup: " + closeStateName + " state entered");

                // This is sent after subscribing, so the enter action's Done is caught.
                _pages.FirstOrDefault()?.StateMachine.SendEvent(new ParamEvent<string>(closeStateName));
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Sets the total win without animation, formatted to two decimals.
        /// </summary>
        public void SetTotalWin(double totalWin)
        {
            SetTextById("total_win_text", totalWin);
        }

        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            var buttons = _view.FindAllById<Node>("ButtonStates");
            var rebuyPrice = _view.FindAllById<BitmapTextNode>("RebuyPrice");

            // The buttons[i] and rebuyPrice[i] nodes are paired by index. Each ButtonStates node
            // needs a RebuyPrice node at the same position.
            if (buttons.Any())
            { 
                if (isRebuy)
                {
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        // With no payment option, the price text shows "0" instead of a formatted
                        // price.
                        if (option != null)
                        {
                            _priceFormatter.SetRebuyPrice(rebuyPrice[i], option.ProviderProductId, option.Price ?? 0);
                        }
                        else
                        {
                            rebuyPrice[i].Text = "0";
                        }

                        var rebuyState = buttons[i].StateMachine.FindStateById("rebuy");
                        // A logging handler is added on every call, before the "rebuy" event is
                        // sent.
                        rebuyState.Entered += () => MachinesTestLogger.AddTestLog("End FS popup, rebuy state: rebuy state entered");
                        buttons[i].StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                    }
                }
                else
                {
                    foreach (var button in buttons)
                    {
                        // Each button's "default" state is found and logged in the same way before
                        // the event is sent.
                        var defaultState = button.StateMachine.FindStateById("default");
                        defaultState.Entered += () => MachinesTestLogger.AddTestLog("End FS Popup, rebuy state: default state entered");
                        button.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }
        }

        public void SetSpinsWin(int spinsWin)
        {
            // The same count is written into both texts, so it shows whichever of win or lose is
            // displayed.
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }
        
        public void SetWinNode(bool hasWin)
        {
            // Kept for OnBackToGameClicked, which builds "winClose" or "loseClose" from it.
            _hasWin = hasWin;

            foreach (var page in _pages)
            {
                if (page != null && page.StateMachine != null)
                {
                    string state = "win";
                    if (!hasWin)
                        state = "lose";

                    // The logging handler is attached before the event is sent, so entering the
                    // state is logged. A page without that state still gets the event.
                    var stateToAttachtEvent = page.StateMachine.FindStateById(state);
                    if (stateToAttachtEvent != null)
                    {
                        stateToAttachtEvent.Entered += () => MachinesTestLogger.AddTestLog("End FS Popup, win mode: " + state + " state entered");
                    }

                    page.StateMachine.SendEvent(new ParamEvent<string>(state));
                }
            }
        }
        public void SetMode(string modePickerId, string mode)
        {
            var modePickers = _view.FindAllById<Node>(modePickerId);

            // For each mode picker with a state machine, every page's matching mode state gets a
            // logging handler. So with N such pickers, a page state gets N handlers.
            foreach (var modePicker in modePickers)
            {
                if (modePicker.StateMachine != null)
                {
                    foreach (var page in _pages)
                    {
                        var stateToAttachtEvent = page?.StateMachine?.FindStateById(mode);
                        if (stateToAttachtEvent != null)
                        {
                            stateToAttachtEvent.Entered += () => MachinesTestLogger.AddTestLog("End FS Popup, FS mode: " + mode + " state entered");
                        }
                    }

                    modePicker.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }
        
        private void SetTextById(string name, double value)
        {
            // Writes the value with two decimals into every text node with this id.
            List<BitmapTextNode> texts = _view.FindAllById<BitmapTextNode>(name);
            if (texts != null)
            {
                foreach (var text in texts)
                {
                    text.Text = NumberFormatter.Format(value, 2);
                }
            }
        }
    }
}
