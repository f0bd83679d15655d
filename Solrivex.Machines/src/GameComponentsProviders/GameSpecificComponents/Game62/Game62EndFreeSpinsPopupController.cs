/*
 * When the state machine enters the end-free-spins popup state, the listener passes the spin
 * response to the controller. The controller fills the view with the total spins and total win,
 * selects a win/lose and regular/scatter page state, and sets a mode on the mode pickers if a mode
 * provider is registered. Closing the view resumes the game state machine. If the
 * "sharing.freeSpins.enabled" client property is on, closing also shares free spins for the
 * session's game. The view remembers whether there was a win, so its back-to-game buttons can play
 * the matching close state before the popup closes.
 */
using System.Collections.Generic;
using Pulse.Fsm;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game62
{
    /// <summary>
    /// Connects the state machine to the controller, and reacts only to entry into the
    /// end-free-spins popup state.
    /// </summary>
    class Game62EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game62EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game62EndFreeSpinsPopupMachineListener(ServiceContainer container, Game62EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current);
        }
    }

    class Game62EndFreeSpinsPopupController : BaseSlotPopupController<Game62EndFreeSpinsPopupView<Game62EndFreeSpinsPopupController>>,
            IStateMachineListenerController
    {
        public IStateMachineListener StateMachineListener { get; private set; }

        private bool _useFreespinMode;
		private IClientProperties _clientProperties;
		private IBonusSharer _sharer;
		private SlotSession _slotSession;

		public Game62EndFreeSpinsPopupController(Game62EndFreeSpinsPopupView<Game62EndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound,
            bool useFreespinMode = false) : base(popupView, container, stopBackgroundSound)
        {
            // The listener must exist before the next line, which reads its StateMachine to hook
            // Resume.
            StateMachineListener = new Game62EndFreeSpinsPopupMachineListener(container, this);
            // The game state machine resumes only when the popup closes, so play does not continue
            // until the player dismisses it.
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();
			_sharer = Container.GetService<IBonusSharer>();
			_slotSession = container.GetService<SlotSession>();

			View.Closed += () =>
			{
				// The property is read on every close and defaults to false, so sharing can change
				// between showings without rebuilding the controller.
				bool sharingEnabled = _clientProperties.Get("sharing.freeSpins.enabled", false);
				if (sharingEnabled)
				{
					_sharer.ShareFreeSpins(_slotSession.GameId);
				}
			};
		}

		/// <summary>
		/// Missing free-spins info gives zero spins and zero win, and the popup is treated as
		/// regular.
		/// </summary>
		public void ShowPopup(ISpinResponse currentResponse)
        {
            int totalFreeSpins = 0;
            double totalWin = 0;

            if (currentResponse.FreeSpinsInfo != null)
            {
                totalFreeSpins = currentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault();
                totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }


			// The restart comes first so that the event SetWinNode sends lands on a fresh page
			// state machine.
			View.RestartStateMachine();
			View.Display();
            // A null FreeSpinsInfo counts as regular. For example, TotalWin 0 with Name "regular"
            // sends "lose", and TotalWin 12.5 with any other name sends "scatterWin".
            View.SetWinNode(totalWin > 0, currentResponse.FreeSpinsInfo == null || currentResponse.FreeSpinsInfo.Name.Equals("regular"));
			View.SetTotalWin(totalWin);           
			View.SetSpinsWin(totalFreeSpins);
            currentResponse.ClearWinLines();

            // The mode provider is optional; without it the mode pickers receive no event, and a
            // null CurrentMode is sent as an empty string.
            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
            }
        }
	}

    class Game62EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : Game62EndFreeSpinsPopupController
	{
	    private readonly Node _page;

	    private bool _hasWin;

	    public override string PopupId
	    {
            get { return SlotPopups.EndFreeSpins; }
	    }

		public Node Page
	    {
	        get { return _page; }
	    }

        public Game62EndFreeSpinsPopupView(Node parent, Node view) : base(parent, view)
		{
            // _page can be null when the scene has no "page" node, which is why every later use
            // checks it first.
            _page = View.FindById<Node>("page");

            var allCloseButtons = View.FindAllById<AbstractButtonNode>("back_to_game");
            allCloseButtons.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);
		}

        /// <summary>
        /// The close state is "winClose" or "loseClose", or "scatterWinClose"/"scatterLoseClose"
        /// when any active page state id contains "scatter". If the page has that state, the popup
        /// closes only after the state's enter action finishes; otherwise it closes at once.
        /// </summary>
        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            var stateId = (_hasWin ? "win" : "lose") + "Close";

            if (_page != null && _page.StateMachine != null && _page.StateMachine.GetFirstActiveState(x => x.Id.Contains("scatter")) != null)
            {
                stateId = _hasWin ? "scatterWinClose" : "scatterLoseClose";
            }

            if (_page != null && _page.StateMachine != null && (closeState = _page.StateMachine.FindStateById(stateId)) != null)
            {
                // The handler is declared before it is assigned so it can unsubscribe itself, so a
                // later entry into the same close state does not call Close a second time.
                System.Action action = null;
                action = () =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                };

                closeState.EnterAction.Done += action;
                _page.StateMachine.SendEvent(new ParamEvent<string>(stateId));
                return;
            }

            Close();
        }

        public void SetTotalWin(double totalWin)
        {
            // Both the regular and the scatter text nodes get the value, so the display is correct
            // whichever layout the page state shows.
            SetTextById("total_win_text", totalWin);
            SetTextById("total_win_text_scatter", totalWin);
        }

		public void SetSpinsWin(int spinsWin)
		{
            // The win text and the lose text both show the spin count, because the page displays
            // one or the other depending on the win state.
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        public void SetWinNode(bool hasWin, bool isRegular)
        {
            // This is stored even when the page has no state machine, because OnBackToGameClicked
            // reads it later.
            _hasWin = hasWin;
            if (_page != null && _page.StateMachine != null)
            {
                var eventName = isRegular ? "win" : "scatterWin";
                if (!hasWin)
                {
                    eventName = isRegular ? "lose" : "scatterLose";
                }

                _page.StateMachine.SendEvent(new ParamEvent<string>(eventName));
            }
        }

        public void SetMode(string modePickerId, string mode)
        {
            // Every node carrying the picker id that has a state machine receives the mode string
            // as an event name.
            List<Node> pickers = View.FindAllById<Node>(modePickerId);
            foreach (var picker in pickers)
            {
                if (picker.StateMachine != null)
                {
                    picker.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }

        /// <summary>
        /// The int from SetSpinsWin is widened to double here, and every node with the matching id
        /// gets the same formatted text.
        /// </summary>
        private void SetTextById(string name, double value)
	    {
	        var wincashNodes = View.FindAllById<BitmapTextNode>(name);
	        if (wincashNodes != null)
	        {
	            foreach (var wincashNode in wincashNodes)
	            {
	                wincashNode.Text = NumberFormatter.Format(value);
	            }
	        }
	    }

	}
}
