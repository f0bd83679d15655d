/*
 * Renders the end-of-free-spins popup by sending events to state machines on nodes found by id.
 * The "page" node switches between win, lose, prize and close states, "ButtonStates" nodes between
 * the default and rebuy buttons, and mode picker nodes between modes. SetWinNode also stores
 * whether there was a win, and the back-to-game button later uses that to pick the winClose or
 * loseClose animation before closing. Rebuy clicks are forwarded through ReBuySpins.
 */
using Pulse.Scene;
using Pulse.Events;
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Common.Util;
using Pulse.Fsm;
using Solrivex.Common.Payments.PriceFormatting;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    class Game111EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : Game111EndFreeSpinsPopupController
    {
        public override string PopupId => SlotPopups.EndFreeSpins;

        /// <summary>
        /// Starts with an empty delegate, so OnRebuyClicked can raise it when nothing has
        /// subscribed.
        /// </summary>
        public event Action ReBuySpins = delegate { };

        private readonly Node _page;
        /// <summary>
        /// Set by SetWinNode; it picks winClose or loseClose when the back button is clicked.
        /// </summary>
        private bool _hasWin;
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
        private bool _closeOnAnimFinished;

        public Game111EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false)
            : base(parent, view)
        {
            _priceFormatter = priceFormatter;
            _closeOnAnimFinished = closeOnAnimFinished;
            // May be null; SetWinNode and the close logic skip page state changes then.
            _page = _view.FindById<Node>("page");

            var backToGameButtons = view.FindAllById<AbstractButtonNode>("back_to_game");
            var rebuyButtons = view.FindAllById<AbstractButtonNode>("rebuy_btn");

            foreach (var btn in rebuyButtons)
            {
                if (btn != null)
                {
                    btn.Clicked += OnRebuyClicked;
                }
            }

            // With this flag set, the popup closes by itself when the enter action of winClose or
            // loseClose finishes. The handler is wired only when the page has both states.
            if (closeOnAnimFinished)
            {
                string winStateName = "winClose";
                string loseStateName = "loseClose";
                if (_page != null && _page.StateMachine != null)
                {
                    AbstractState winState = _page.StateMachine.FindStateById(winStateName);
                    if (winState != null)
                    {
                        AbstractState loseState = _page.StateMachine.FindStateById(loseStateName);
                        if (loseState != null)
                        {
                            // action is declared first so the lambda can refer to itself and
                            // unsubscribe from both states. After that, only the first finished
                            // enter action closes the popup.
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
            }

            backToGameButtons.ForEach(closeButton => 
            {
                closeButton.Clicked += OnBackToGameClicked;
            });
        }

        /// <summary>
        /// Plays the close state that matches the last SetWinNode call, for example "winClose" when
        /// _hasWin is true, and closes once its enter action is done. Without a page, a state
        /// machine or that state, the popup closes at once.
        /// </summary>
        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            string closeStateName = (_hasWin ? "win" : "lose") + "Close";
            if (_page != null && _page.StateMachine != null && (closeState = _page.StateMachine.FindStateById(closeStateName)) != null)
            {
                Action action = null;
                action = () =>
                {
                    // The handler removes itself so that a later entry into the same state does
                    // not close the popup again.
                    closeState.EnterAction.Done -= action;
                    Close();
                };
                closeState.EnterAction.Done += action;
                closeState.Entered += () => MachinesTestLogger.AddTestLog("End free spins popup: " + closeStateName + " state entered");
                _page.StateMachine.SendEvent(new ParamEvent<string>(closeStateName));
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
        /// Does nothing unless the view has both ButtonStates and RebuyPrice nodes. With isRebuy,
        /// each price node is filled from the option and each ButtonStates machine gets "rebuy";
        /// otherwise each machine gets "default".
        /// </summary>
        public void SetRebuyState(bool isRebuy, PaymentOption option)
        {
            var buttonStates = _view.FindAllById<Node>("ButtonStates");
            var priceNodes = _view.FindAllById<BitmapTextNode>("RebuyPrice");

            if (buttonStates.Count != 0 && priceNodes.Count != 0)
            {
                if (isRebuy)
                {
                    foreach (var priceNode in priceNodes)
                    {
                        if (option != null)
                        {
                            // A missing price is passed as 0.
                            _priceFormatter.SetRebuyPrice(priceNode, option.ProviderProductId, option.Price.GetValueOrDefault());
                        }
                        else
                        {
                            // Without a payment option the price label shows "0".
                            priceNode.Text = "0";
                        }
                    }

                    foreach (var state in buttonStates)
                    {
                        // Each ButtonStates node needs a state machine with a "rebuy" state,
                        // because the lookup result is used directly.
                        AbstractState stateRebuy = state.StateMachine.FindStateById("rebuy");
                        stateRebuy.Entered += () => MachinesTestLogger.AddTestLog("End FS popup, rebuy state: rebuy state entered");
                        state.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                    }
                }
                else
                {
                    foreach (var state in buttonStates)
                    {
                        // The same rule holds for the "default" state here.
                        AbstractState stateDef = state.StateMachine.FindStateById("default");
                        stateDef.Entered += () => MachinesTestLogger.AddTestLog("End FS Popup, rebuy state: default state entered");
                        state.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }
        }

        /// <summary>
        /// The count goes to both the win and the lose labels, so it shows in whichever page state
        /// is active.
        /// </summary>
        public void SetSpinsWin(int spinsWin)
        {
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        /// <summary>
        /// Picks the page state: "win" when hasWin, else "lose", unless stateFs is non-empty; for
        /// example, "major_super" overrides both. The event is sent even when the state is not
        /// found, since the lookup only feeds the test log.
        /// </summary>
        public void SetWinNode(bool hasWin, string stateFs)
        {
            _hasWin = hasWin;
            if (_page != null && _page.StateMachine != null)
            {
                string state = "win";
                if (!hasWin)
                {
                    state = "lose";                  
                }
                if (stateFs != "") state = stateFs;
                AbstractState fpState = _page.StateMachine.FindStateById(state);
                if (fpState != null)
                {
                    fpState.Entered += () => MachinesTestLogger.AddTestLog("End FS Popup, win mode: " + state + " state entered");
                }

                _page.StateMachine.SendEvent(new ParamEvent<string>(state));
            }
        }

        /// <summary>
        /// Sends the mode to each node with id modePickerId that has a state machine. The state
        /// looked up on the page machine only feeds the test log.
        /// </summary>
        public void SetMode(string modePickerId, string mode)
        {
            List<Node> buttonStates = _view.FindAllById<Node>(modePickerId);
            foreach (var state in buttonStates)
            {
                if (state.StateMachine != null)
                {
                    AbstractState stateFreeSpin = _page.StateMachine.FindStateById(mode);
                    if (stateFreeSpin != null)
                    {
                        stateFreeSpin.Entered += () => MachinesTestLogger.AddTestLog("End FS Popup, FS mode: " + mode + " state entered");
                    }
                    state.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }

        /// <summary>
        /// Writes the value to every bitmap label with this id through NumberFormatter.Format with
        /// 2 as the second argument. Integer counts such as spinsWin arrive here as doubles.
        /// </summary>
        public void SetTextById(string name, double value)
        {
            List<BitmapTextNode> labels = _view.FindAllById<BitmapTextNode>(name);
            if (labels != null)
            {
                foreach (BitmapTextNode node in labels)
                {
                    node.Text = NumberFormatter.Format(value, 2);
                }
            }
        }

        private void OnRebuyClicked()
        {
            ReBuySpins();
        }
    }
}
