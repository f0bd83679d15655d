/*
 * Drives the end-of-free-spins popup by sending string events to the state machines of its page
 * nodes and by filling bitmap texts. A caller sets the outcome with SetWinNode, which stores
 * _hasWin and moves each page into a "win" or "lose" state. The back-to-game buttons later read
 * that flag to choose "winClose" or "loseClose", and the popup closes once that state's enter
 * action reports Done. Rebuy buttons raise ReBuySpins, and SetRebuyState switches the button-state
 * nodes between "rebuy" and "default". SetTotalWin and SetSpinsWin write numbers formatted with
 * two decimals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    /// <summary>
    /// T is limited to IEndFreeSpinsPopupController; _view and Close come from BaseSlotPopupView.
    /// </summary>
    public class EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T: IEndFreeSpinsPopupController
    {
        /// <summary>
        /// Holds every node with id "page", in lookup order; each may carry its own state machine,
        /// so entries are null-checked before use.
        /// </summary>
        private readonly List<Node> _pages;
        /// <summary>
        /// Only SetWinNode sets this flag. It defaults to false, so a button press before
        /// SetWinNode plays "loseClose".
        /// </summary>
        private bool _hasWin;

        public override string PopupId => SlotPopups.EndFreeSpins;
        /// <summary>
        /// Starting with an empty delegate lets the rebuy lambda invoke the event without a null
        /// check, even when nothing is subscribed.
        /// </summary>
        public event Action ReBuySpins = () => { };

        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
        private bool _closeOnAnimFinished;

        public EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
        {
            _priceFormatter = priceFormatter;
            _closeOnAnimFinished = closeOnAnimFinished;

            _pages = _view.FindAllById<Node>("page");

            var closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");
            var rebuyButtons = view.FindAllById<AbstractButtonNode>("rebuy_btn");
            

            // Each button forwards through a lambda that reads the event when clicked, so handlers
            // subscribed to ReBuySpins after construction are still reached.
            foreach (var rebuyButton in rebuyButtons)
            {
                if (rebuyButton != null)
                {
                    rebuyButton.Clicked += () => ReBuySpins();
                }
            }

            // When this is set, the popup also closes by itself as soon as either close animation
            // finishes, not only after a button press.
            if (closeOnAnimFinished)
            {
                var winStateName = "winClose";
                var loseStateName = "loseClose";
                foreach (var page in _pages)
                {
                    if (page != null && page.StateMachine != null)
                    {
                        AbstractState winState;
                        AbstractState loseState;
                        // Only pages that define both winClose and loseClose get the handler; a
                        // page with just one of them is skipped.
                        if ((winState = page.StateMachine.FindStateById(winStateName)) != null && (loseState = page.StateMachine.FindStateById(loseStateName)) != null)
                        {
                            // The delegate is declared before it is assigned so the lambda can
                            // refer to itself. On its first run it detaches from both states, then
                            // closes.
                            Action action = null;
                            action = new Action(() =>
                            {
                                winState.EnterAction.Done -= action;
                                loseState.EnterAction.Done -= action;
                                Close();
                            });
                            winState.EnterAction.Done += action;
                            loseState.EnterAction.Done += action;
                        }
                    }
                }
            }

            // Button-driven closing goes through OnBackToGameClicked, which may play an animation
            // first.
            closeButtons.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);
        }

        /// <summary>
        /// Plays the close animation before closing, but only when there is exactly one page with a
        /// state machine that holds the matching state. With zero or several pages, or no such
        /// state, the popup closes at once. Example: after SetWinNode(false), closeStateName is
        /// "lose" + "Close" = "loseClose".
        /// </summary>
        private void OnBackToGameClicked()
        {
            AbstractState closeState;

            var closeStateName = (_hasWin ? "win" : "lose") + "Close";
            if (_pages != null && _pages.Count == 1 && _pages.FirstOrDefault().StateMachine != null && (closeState = _pages.FirstOrDefault().StateMachine.FindStateById(closeStateName)) != null)
            {
                // This handler removes itself, so Close runs once when the close state's enter
                // action reports Done.
                Action action = null;
                action = new Action(() =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                });
                closeState.EnterAction.Done += action;
                closeState.Entered += () => MachinesTestLogger.AddTestLog("End free spins popup: " + closeStateName + " state entered");

                // The Done handler is attached before the event is sent, so it is in place when
                // the transition starts.
                _pages.FirstOrDefault().StateMachine.SendEvent(new ParamEvent<string>(closeStateName));
            }
            else
            {
                Close();
            }
        }

        public void SetTotalWin(double totalWin)
        {
            SetTextById("total_win_text", totalWin);
        }

        /// <summary>
        /// Does nothing unless at least one ButtonStates node and one RebuyPrice text exist. In
        /// rebuy mode it pairs the two lists by index: the i-th price text gets the formatted price
        /// of option, or "0" when option is null, and the i-th state machine gets "rebuy".
        /// Otherwise every ButtonStates node is sent "default".
        /// </summary>
        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            var activeNodes = _view.FindAllById<Node>("ButtonStates");
            var bitmapTextNodes = _view.FindAllById<BitmapTextNode>("RebuyPrice");

            if (activeNodes.Any() && bitmapTextNodes.Any())
            {
                if (isRebuy)
                {
                    for (var i = 0; i < activeNodes.Count; i++)
                    {
                        if (option != null)
                        {
                            // GetValueOrDefault turns a missing price into zero before it is
                            // formatted.
                            _priceFormatter.SetRebuyPrice(bitmapTextNodes[i], option.ProviderProductId, option.Price.GetValueOrDefault());
                        }
                        else
                        {
                            bitmapTextNodes[i].Text = "0";
                        }

                        var state = activeNodes[i].StateMachine.FindStateById("rebuy");
                        state.Entered += () => MachinesTestLogger.AddTestLog("End FS popup, rebuy state: rebuy state entered");

                        activeNodes[i].StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                    }
                }
                else
                {
                    foreach (var node in activeNodes)
                    {
                        var state = node.StateMachine.FindStateById("default");
                        state.Entered += () => MachinesTestLogger.AddTestLog("End FS Popup, rebuy state: default state entered");
                        node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }
        }

        /// <summary>
        /// The int converts to double, and the same value goes to both the win and the lose text
        /// ids, so whichever page layout is showing displays it.
        /// </summary>
        public void SetSpinsWin(int spinsWin)
        {
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        /// <summary>
        /// Records the outcome for the later close and sends "win" or "lose" to every page that has
        /// a state machine. Pages that lack the matching state still receive the event; only the
        /// test log hookup is skipped.
        /// </summary>
        public void SetWinNode(bool hasWin)
        {
            _hasWin = hasWin;
            foreach (var page in _pages)
            {
                if (page != null && page.StateMachine != null)
                {
                    var state = "win";
                    if (!hasWin)
                    {
                        state = "lose";
                    }

                    var stateNode = page.StateMachine.FindStateById(state);
                    if (stateNode != null)
                    {
                        stateNode.Entered += () => MachinesTestLogger.AddTestLog("End FS Popup, win mode: " + state + " state entered");
                    }

                    page.StateMachine.SendEvent(new ParamEvent<string>(state));
                }
            }
        }

        /// <summary>
        /// Sends mode to every node found by modePickerId that has a state machine. The pages are
        /// searched only to attach test logging to their state named mode, and this is repeated
        /// once for each picker.
        /// </summary>
        public void SetMode(string modePickerId, string mode)
        {
            var modePickers = _view.FindAllById<Node>(modePickerId);

            foreach (var modePicker in modePickers)
            {
                if (modePicker.StateMachine != null)
                {
                    foreach (var page in _pages)
                    {
                        var stateNode = page?.StateMachine?.FindStateById(mode);
                        if (stateNode != null)
                        {
                            stateNode.Entered += () => MachinesTestLogger.AddTestLog("End FS Popup, FS mode: " + mode + " state entered");
                        }
                    }

                    modePicker.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }

        /// <summary>
        /// Writes value with two decimals into every bitmap text with the given id; a null lookup
        /// result leaves nothing to change.
        /// </summary>
        private void SetTextById(string name, double value)
        {
            var texts = _view.FindAllById<BitmapTextNode>(name);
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
