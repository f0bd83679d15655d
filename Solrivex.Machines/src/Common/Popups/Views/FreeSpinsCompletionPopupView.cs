/*
 * Drives the end-of-free-spins popup through the state machine on its "page" node. SetWinNode
 * sends "win" or "lose" and remembers the outcome. Closing plays the matching "winClose" or
 * "loseClose" state and calls Close only after that state's enter action finishes, or at once when
 * the page or state is missing. When the popup is built to close on animation end, the same two
 * states trigger Close by themselves. The other setters push the total win, spin counts, rebuy
 * price and mode events into every node that carries the matching id.
 */
using Pulse;
using Pulse.Fsm;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common.Util;
using Solrivex.Common.Payments.PriceFormatting;

using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.Common.Popups.Controllers;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class FreeSpinsCompletionPopupView<T> : BaseSlotPopupView<T> where T : FreeSpinsCompletionPopupController
    {
        private readonly Node _rootNode;
        private readonly Node _page;
        private bool _hasWin;
        private readonly EndFreeSpinsPriceFormatter _priceFormatter;
		/// <summary>
		/// When true, the popup closes itself as soon as either close state finishes its enter
		/// action, without waiting for a button.
		/// </summary>
		private bool _closeOnAnimFinished;

		public override string PopupId => SlotPopups.EndFreeSpins;

        public event System.Action ReBuySpins = delegate { };

        public FreeSpinsCompletionPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
        {
            _rootNode = view;
            _priceFormatter = priceFormatter;
			_closeOnAnimFinished = closeOnAnimFinished;
			_page = _rootNode.FindById<Node>("page");

            // Every node with this id is collected, so several back buttons can share one handler.
            var closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");

            var rebuyButton = view.FindById<AbstractButtonNode>("rebuy_btn");
            if (rebuyButton != null)
            {
                rebuyButton.Clicked += () => ReBuySpins();
            }

			// Auto-close is wired only when the page has a state machine and both "winClose" and
			// "loseClose" exist; if either is missing, nothing is subscribed here.
			if (closeOnAnimFinished)
			{
				string winStateName = "winClose";
				string loseStateName = "loseClose";

				if (_page != null
					&& _page.StateMachine != null
					&& _page.StateMachine.FindStateById(winStateName) is AbstractState winState
					&& _page.StateMachine.FindStateById(loseStateName) is AbstractState loseState)
				{
					// Removes itself from both states before closing, so whichever close state
					// finishes first closes the popup once and the other can no longer trigger it.
					void OnEnterStateAction()
					{
						winState.EnterAction.Done -= OnEnterStateAction;
						loseState.EnterAction.Done -= OnEnterStateAction;

						Close();
					}

					winState.EnterAction.Done += OnEnterStateAction;
					loseState.EnterAction.Done += OnEnterStateAction;
				}
			}

			closeButtons.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);
		}

		/// <summary>
		/// Picks the close state from the last SetWinNode call: with _hasWin true it plays
		/// "winClose", otherwise "loseClose", and it also uses "loseClose" if SetWinNode was never
		/// called.
		/// </summary>
		private void OnBackToGameClicked()
        {
            AbstractState closeState;
            string closeName = (_hasWin ? "win" : "lose") + "Close";
            if (_page is null
                || _page.StateMachine is null
                || (closeState = _page.StateMachine.FindStateById(closeName)) is null)
            {
                Close();
                return;
            }
            
            // A one-shot handler that unsubscribes before closing, so a later entry into the same
            // state does not close the popup again.
            void OnCloseStateEnteredAction()
            {
                closeState.EnterAction.Done -= OnCloseStateEnteredAction;
                Close();
            }

            closeState.EnterAction.Done += OnCloseStateEnteredAction;
            // Subscribing before sending the event makes sure the handler is in place when the
            // close state's enter action completes.
            _page.StateMachine.SendEvent(new ParamEvent<string>(closeName));
        }

        public void SetTotalWin(double totalWin)
        {
            SetTextById("total_win_text", totalWin);
        }

        /// <summary>
        /// Does nothing unless both "ButtonStates" and "RebuyPrice" exist. With rebuy on, it
        /// formats the option's price (a null price counts as 0, and a null option shows "0") and
        /// sends "rebuy"; otherwise it sends "default".
        /// </summary>
        public void SetRebuyState(bool isRebuy, ReelEngine.NetAPI.PaymentOption option)
        {
			var buttonStates = _rootNode.FindById<Node>("ButtonStates");
            var rebuyPrice = _rootNode.FindById<BitmapTextNode>("RebuyPrice");

            if (buttonStates != null && rebuyPrice != null)
            {
                if (isRebuy)
                {
                    if (option != null)
                    {
                        _priceFormatter.SetRebuyPrice(rebuyPrice, option.ProviderProductId, option.Price ?? 0);
                    }
                    else
                    {
                        rebuyPrice.Text = "0";
                    }

                    buttonStates.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
                }
                else
                {
                    buttonStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
			}
        }

        /// <summary>
        /// Writes the same count to both the win and the lose label, so the right value shows
        /// whichever branch the page is in; the int is widened to double for SetTextById.
        /// </summary>
        public void SetSpinsWin(int spinsWin)
        {
			SetTextById("spins_win_text", spinsWin);
			SetTextById("spins_lose_text", spinsWin);
		}

        /// <summary>
        /// The outcome is stored even when the page has no state machine, so the back button still
        /// chooses the matching close state.
        /// </summary>
        public void SetWinNode(bool hasWin)
        {
			_hasWin = hasWin;
			if (_page != null && _page.StateMachine != null)
			{
				string s = "win";
				if (!hasWin)
				{
					s = "lose";
				}
				_page.StateMachine.SendEvent(new ParamEvent<string>(s));
			}
        }

        /// <summary>
        /// Sends the mode event to every node with the given id; nodes without a state machine are
        /// skipped.
        /// </summary>
        public void SetMode(string modePickerId, string mode)
        {
			var nodes = _rootNode.FindAllById<Node>(modePickerId);
			foreach (var node in nodes)
			{
				if (node.StateMachine != null)
				{
					node.StateMachine.SendEvent(new ParamEvent<string>(mode));
				}
			}
        }

		/// <summary>
		/// Formats the value with NumberFormatter and writes it to every bitmap text node carrying
		/// the id.
		/// </summary>
		private void SetTextById(string name, double value)
		{
			var textNodes = _rootNode.FindAllById<BitmapTextNode>(name);
			if (textNodes != null)
			{
				foreach (var node in textNodes)
				{
					node.Text = NumberFormatter.Format(value, 2);
				}
			}
		}
	}
}
