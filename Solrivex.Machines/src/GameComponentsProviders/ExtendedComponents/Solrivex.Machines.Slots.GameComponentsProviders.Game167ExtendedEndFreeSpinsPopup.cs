/*
 * Shows the end-of-free-spins popup for a slot game and drives what happens after it closes. A
 * state machine listener passes the end-of-free-spins moment to the controller, which reads the
 * spin count and total win from the spin response and fills the view. The view switches node state
 * machines ("win"/"lose", "rebuy"/"default", modes), counts the total win up, and plays a close
 * state before closing. When a respin round ends inside a base free-spins group, the first close
 * shows the popup again with the base group's figures, and the next close resumes the game state
 * machine. A rebuy click starts a payment through the rebuy handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
	/// <summary>
	/// Popup view that fills texts and sends string events to the state machines of named nodes;
	/// the controller calls its setters after Display.
	/// </summary>
	internal class Game167ExtendedEndFreeSpinsPopupView<T> : BaseSlotPopupView<T>
		where T : Game167ExtendedEndFreeSpinsPopupController
	{
		private readonly Node _page;
		/// <summary>
		/// Set by SetWinNode; picks "winClose" or "loseClose" when the popup is closed by button.
		/// </summary>
		private bool _hasWin;
		private readonly EndFreeSpinsPriceFormatter _priceFormatter;
		private bool _closeOnAnimFinished;
		/// <summary>
		/// Runs the total-win count-up; OnBackToGameClicked checks whether it is done before ending
		/// it.
		/// </summary>
		private ActionActivator _activator;
		/// <summary>
		/// Runs the one-second delayed close used when the count-up was cut short.
		/// </summary>
		private ActionActivator _delayActivator;
		/// <summary>
		/// Set by SetTotalWin; true only when the last total win was animated.
		/// </summary>
		private bool _animateTotalWin;

		public override string PopupId
		{
			get { return SlotPopups.EndFreeSpins; }
		}

		/// <summary>
		/// Wires every "rebuy_btn" and "back_to_game" node found in the view; several pages may
		/// carry copies of the same button.
		/// </summary>
		public Game167ExtendedEndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
		{
			_activator = new ActionActivator(_viewContainer.Game);
			_delayActivator = new ActionActivator(_viewContainer.Game);
			_priceFormatter = priceFormatter;
			_closeOnAnimFinished = closeOnAnimFinished;
			_page = view.FindById<Node>("page");

			var closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");
			var rebuyButton = view.FindAllById<AbstractButtonNode>("rebuy_btn");
			if (rebuyButton != null && rebuyButton.Count > 0)
			{
				foreach (var button in rebuyButton)
				{
				    button.Clicked += OnReBuyClicked;
				}
			}
			// With closeOnAnimFinished, the popup closes itself as soon as either close state
			// finishes its enter action, but only if the page defines both states.
			if (closeOnAnimFinished)
			{
				var winState = _page?.StateMachine?.FindStateById("winClose");
				var loseState = _page?.StateMachine?.FindStateById("loseClose");
                if (winState != null && loseState != null)
                {
                	// Declared as null first so the lambda can refer to itself and unsubscribe
                	// from both states, which makes the close run once even if both states later
                	// finish.
                	System.Action action = null; 
                    action = (() => 
                    {
                      	 	winState.EnterAction.Done -= action;
                      		loseState.EnterAction.Done -= action;
                      	 	Close();
                    });
                	
                    winState.EnterAction.Done += action;
                	loseState.EnterAction.Done += action;
                }
			}
			closeButtons.ForEach(closeButton => closeButton.Clicked += () => OnBackToGameClicked(closeButton));
		}

		/// <summary>
		/// Фиксация факта закрытия по клику на кнопку "Back To Game".
		/// </summary>
		public event Action CloseClicked = () => { };
		
		/// <summary>
		/// Фиксация факта нажатия на кнопку "Rebuy" 
		/// </summary>
		public event Action ReBuySpins = () => { };

        /// <summary>
        /// The button stays untouchable until Close has run, so repeated clicks cannot start a
        /// second close sequence.
        /// </summary>
        private void OnBackToGameClicked(AbstractButtonNode button)
		{
			CloseClicked.Invoke();
			button.IsTouchable = false;
			var closeState = "";
			closeState = (_hasWin ? "win" : "lose") + "Close";
			// Read before _activator.End() so it reflects whether the count-up had already reached
			// its end value.
			var finished = _activator.Action == null || _activator.Action.IsDone;
			_activator.End();
		    // If the animated count-up was still running, the close state animation is skipped and
		    // the popup closes after a fixed 1000 ms delay instead.
		    if (_animateTotalWin && !finished)
		    {
		        _delayActivator.Action = new SequenceIntervalAction(
		            new AbstractIntervalAction[]
		            {
		                new EmptyIntervalAction(1000),
		                new FuncIntervalAction(() =>
		                {
		                    _delayActivator.Stop();
		                    Close();
		                    button.IsTouchable = true;
		                }, true)
		            }
		        );
		        _delayActivator.Start();
		        return;
		    }
		    // Example: with _hasWin true the page is sent "winClose", and Close runs when that
		    // state's enter action reports Done; a page without the state closes at once.
		    if (_page?.StateMachine?.FindStateById(closeState) != null)
			{
                var state = _page.StateMachine.FindStateById(closeState);
                System.Action action = null; 
                action = (() => 
                {
                    state.EnterAction.Done -= action;
                    Close();
                    button.IsTouchable = true;
                });
                state.EnterAction.Done += action;
			    _page.StateMachine.SendEvent(new ParamEvent<string>(closeState));
			}
			else
			{
                Close();
                button.IsTouchable = true;
			}
		}

		/// <summary>
		/// withAnim is remembered because OnBackToGameClicked picks the delayed-close path only for
		/// an animated total.
		/// </summary>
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

		/// <summary>
		/// Does nothing unless both the "ButtonStates" nodes and the "RebuyPrice" texts exist;
		/// option is read only when isRebuy is true, so callers pass null to reset.
		/// </summary>
		public void SetRebuyState(bool isRebuy, PaymentOption option)
		{
			var pagesButtonStates = View.FindAllById<Node>("ButtonStates");
			var rebuyPrice = View.FindAllById<BitmapTextNode>("RebuyPrice");
			if (pagesButtonStates != null && rebuyPrice != null
				&& pagesButtonStates.Count > 0 && rebuyPrice.Count > 0)
			{
				if (isRebuy)
				{
					foreach (var text in rebuyPrice)
					{
                        // A missing price is passed as 0 through GetValueOrDefault.
                        _priceFormatter.SetRebuyPrice(text, option.ProviderProductId, option.Price.GetValueOrDefault());
					}
					foreach (var node in pagesButtonStates)
					{
						node.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
					}
				}
				else
				{
					foreach (var node in pagesButtonStates)
					{
						node.StateMachine.SendEvent(new ParamEvent<string>("default"));
					}
				}
			}
		}

		/// <summary>
		/// Both texts get the same count because only one of the win or lose layouts is shown at a
		/// time.
		/// </summary>
		public void SetSpinsWin(int spinsWin)
		{

			SetTextById("spins_win_text", spinsWin);
			SetTextById("spins_lose_text", spinsWin);
		}

		/// <summary>
		/// Also stores the flag so a later button close plays the matching close state even when
		/// the page has no state machine now.
		/// </summary>
		public void SetWinNode(bool hasWin)
		{
		    _hasWin = hasWin;
			if (_page?.StateMachine != null)
			{
				var nextState = "win";
				if (!hasWin)
				{
					nextState = "lose";
				}
				_page.StateMachine.SendEvent(new ParamEvent<string>(nextState));
			}
		}
		
		/// <summary>
		/// Sends the mode to every node with this id that has a state machine; nodes without one
		/// are skipped.
		/// </summary>
		public void SetMode(string modePickerId, string mode)
		{
			var modePickers = View.FindAllById<Node>(modePickerId);
			foreach (var modePicker in modePickers)
			{
				if (modePicker.StateMachine != null)
				{
					modePicker.StateMachine.SendEvent(new ParamEvent<string>(mode));
				}
			}
		}

		/// <summary>
		/// Writes the value with two decimals into every text with this id; a null result leaves
		/// the view unchanged.
		/// </summary>
		private void SetTextById(string name, double value)
		{
			var texts = View.FindAllById<BitmapTextNode>(name);
			if (texts != null)
			{
				foreach (var t in texts)
				{
					t.Text = NumberFormatter.Format(value, 2);
				}
			}
		}

	    private void SetTextByIdWithAnim(string name, double value)
	    {
            // All texts show 0 first, so the count-up starts from zero on every matching node.
            var texts = View.FindAllById<BitmapTextNode>(name);
            texts.ForEach(t => t.Text = NumberFormatter.Format(0d, 2));

	        // The count-up lasts 4000 ms. The time is rounded to three decimals and each value before
	        // the end to a whole number, so 1234.56 counts up in whole numbers and ends at 1234.56.
	        var duration = 4000;
	        // t is rounded to three decimals before it reaches the interpolation.
	        Func<float, float> timeFunction = (t) => (float) Math.Round(t, 3);
            var action = new InterpolateIntervalAction<double>()
	        {
	            Duration = duration,
                StartValue = 0,
                EndValue = value,
                InterpolateFunction = (value1, value2, amount) => amount >= 1 ? value2 : Math.Round(value2 * amount),
	        };
	        action.WithTimeFunction(timeFunction);
	        action.ValueChange += (v) => texts.ForEach(t => t.Text = NumberFormatter.Format(v, 2));
	        // The trailing step stops the activator, so its action reports done once the count-up
	        // has finished.
	        _activator.Action = new SequenceIntervalAction(new AbstractIntervalAction[]
	        {
	            action,
                new FuncIntervalAction(() => { _activator.Stop(); }, true)
	        });
            _activator.Start();
	    }

		private void OnReBuyClicked()
		{
			ReBuySpins();
		}
	}

	/// <summary>
	/// Bridges the game state machine to the controller: entering the end-of-free-spins popup state
	/// calls ShowPopup with the current and previous responses.
	/// </summary>
	internal class Game167ExtendedEndFreeSpinsPopupMachineListener : StateMachineListener
	{
		private readonly Game167ExtendedEndFreeSpinsPopupController _endFreeSpinsPopupController;

		public Game167ExtendedEndFreeSpinsPopupMachineListener(ServiceContainer container, Game167ExtendedEndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
		{
			_endFreeSpinsPopupController = endFreeSpinsPopupController;
		}

		public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
		{
			_endFreeSpinsPopupController.ShowPopup(current, previous);
		}
	}

	/// <summary>
	/// Decides which figures and states to show for plain free spins, respin rounds and returns to
	/// the base group, and handles close, rebuy and sharing.
	/// </summary>
	internal class Game167ExtendedEndFreeSpinsPopupController : BaseSlotPopupController<Game167ExtendedEndFreeSpinsPopupView<Game167ExtendedEndFreeSpinsPopupController>>,
		IStateMachineListenerController
	{
		public IStateMachineListener StateMachineListener { get; private set; }
		protected readonly IClientProperties ClientProperties;
		protected readonly IBonusSharer Sharer;
		protected readonly SlotSession SlotSession;
		protected readonly IPriceFormatter PriceFormatter;
		protected readonly bool UseFreespinMode;
		/// <summary>
		/// Free-spins names treated as respin rounds; defaults to "freeRespin" when none are given.
		/// </summary>
		protected readonly string[] RespinsName;
		/// <summary>
		/// Group names treated as the base free-spins game; defaults to "free".
		/// </summary>
		protected readonly string[] BaseGameFs;
		protected readonly bool UseViewUpdater;

		/// <summary>
		/// True while the second showing after a respin round is on screen; reset when the game
		/// resumes.
		/// </summary>
		protected bool IsSecondShow = false;

		public Game167ExtendedEndFreeSpinsPopupController(Game167ExtendedEndFreeSpinsPopupView<Game167ExtendedEndFreeSpinsPopupController> popupView, ServiceContainer container, 
			bool stopBackgroundSound, bool useFreespinMode = false, string[] respinsName = null, string[] baseGameFS = null, bool useViewUpdater = false) : base(popupView, container, stopBackgroundSound)
		{
			RespinsName = respinsName;
			if (respinsName == null)
			{
			    RespinsName = new []{ "freeRespin" };
			}
			if (baseGameFS == null)
			{
			    baseGameFS = new[] {"free"};
			}
		    BaseGameFs = baseGameFS;
			PriceFormatter = container.GetService<IPriceFormatter>();
			StateMachineListener = new Game167ExtendedEndFreeSpinsPopupMachineListener(container, this);
			// Rebuy clicks reach TryReBuyFreeSpins through WaitForReBuy.
			popupView.ReBuySpins += WaitForReBuy;
			popupView.Closed += OnClosePopup;
			UseFreespinMode = useFreespinMode;
			ClientProperties = container.GetService<IClientProperties>();
			Sharer = Container.GetService<IBonusSharer>();
			UseViewUpdater = useViewUpdater;
			SlotSession = container.GetService<SlotSession>();

			// A separate Closed handler: after each close, free-spins sharing for the current game
			// id runs when "sharing.freeSpins.enabled" is true.
			View.Closed += () =>
			{
				bool sharingEnabled = ClientProperties.Get<bool>("sharing.freeSpins.enabled", false);
				if (sharingEnabled)
				{
					Sharer.ShareFreeSpins(SlotSession.GameId);
				}
			};
		}

		/// <summary>
		/// Example: response name "freeRespin" with a group named "free" and IsSecondShow false
		/// shows the popup again; the close that follows finds IsSecondShow true, clears it and
		/// resumes the state machine.
		/// </summary>
		private void OnClosePopup()
		{
			ISpinResponse response = StateMachineListener.StateMachine.CurrentResponse;

			if (response.IsFreeSpins && RespinsName.Any(x => x == response.FreeSpinsInfo.Name) && response.FreeSpinsInfo.FreeSpinGroups.Any(x => BaseGameFs.Contains(x.Name)) && !IsSecondShow)
			{
				ShowPopupAfterRespin(StateMachineListener.StateMachine.CurrentResponse,
					StateMachineListener.StateMachine.PreviousResponse);
				IsSecondShow = true;
			}
			else
			{
				IsSecondShow = false;
				StateMachineListener.StateMachine.Resume();
			}
		}

        /// <summary>
        /// async void so the listener is not blocked; the only await is caching the rebuy product.
        /// Null or fake responses return before anything is shown.
        /// </summary>
        public virtual async void ShowPopup(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
			View.CloseClicked += OnCloseClicked;
			if (currentResponse == null || currentResponse.IsFakeResponse)
				return;
			int freeSpinsCount = 0;
			double totalWin = 0;
			if (currentResponse.FreeSpinsInfo != null)
			{
                // On a switch back to the base group, both figures come from the "RespinsStat"
                // special symbol group; this branch needs that group and its CollectCount and
                // TotalJackPotWin values to be present.
                if (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => BaseGameFs.Contains(x.Name)))
                {
                    var group = currentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "RespinsStat");
                    freeSpinsCount = group.CollectCount.Value;
                    totalWin = group.TotalJackPotWin.Value;
                }
				else if (RespinsName.Any(x => x == currentResponse.FreeSpinsInfo.Name) && currentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => BaseGameFs.Contains(x.Name)))
				{
					var group = currentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "RespinsStat");
					freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault();
					totalWin = group.TotalJackPotWin.Value;
				}
				else
				{
					// Plain free spins use the current group's used count and the free-spins total
					// win, with missing values read as 0.
					freeSpinsCount = currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault();
					totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
				}
			}
			View.RestartStateMachine();

			if (UseFreespinMode)
			{
				if (currentResponse.FreeSpinsInfo != null)
				{
				    string state = currentResponse.FreeSpinsInfo.Name;
                    // On a switch back to a base group the view is sent the respin name from the
                    // previous response if it is listed, otherwise the first listed respin name.
                    if(currentResponse.FreeSpinsInfo.Event == "groupSwitched" && BaseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                        state = RespinsName.FirstOrDefault(x => x == previousResponse.FreeSpinsInfo.Name) ?? RespinsName.FirstOrDefault();
					
					View.PostEvent(new ParamEvent<string>(state));
				}
			}

			if (UseViewUpdater)
			{
				var viewUpdater = Container.GetService<IFreeSpinsPopupViewUpdater>();
				viewUpdater?.UpdateViewBeforeShowingPopup(View.View);
			}

			View.Display();
			View.SetWinNode(totalWin > 0);
			// The first showing always animates the total, which enables the delayed-close path in
			// the view.
			View.SetTotalWin(totalWin, withAnim:true);
			View.SetSpinsWin(freeSpinsCount);
			// Rebuy buttons are reset to "default" before the feature checks below may switch them
			// to "rebuy".
			View.SetRebuyState(false, null);
			
			// Rebuy is offered only when the option name matches the current free spins name and
			// config allows it: feature enabled, not in popup form, and the game id is listed.
			// Example: "g1;g2" with game id "g2" passes.
			if (currentResponse.FreeSpinReBuyInfo != null && currentResponse.FreeSpinsInfo != null && currentResponse.FreeSpinsInfo.Name == currentResponse.FreeSpinReBuyInfo.PaymentOption?.Name)
			{
				var session = Container.GetService<SlotSession>();
				bool isFeatureEnabled = ClientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
				bool isPopup = ClientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
				string[] games = ClientProperties.KeyExists("features.reBuyFreeSpins.games") ? ClientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';') : null;
				if (isFeatureEnabled && games != null && games.Length != 0 && games.Contains(session.GameId) && !isPopup)
				{
					var option = currentResponse.FreeSpinReBuyInfo.PaymentOption;
					// The product is cached before the price text is set, so the formatter can
					// look it up.
					await PriceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
					View.SetRebuyState(true, option);
				}
			}
			
			currentResponse?.ClearWinLines();
			currentResponse?.ClearWinPositions();
			
			var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
			if (freeSpinsModeProvider != null)
			{
					// After a switch back to a base group the mode comes from the previous respin
					// name as above; otherwise the provider's current mode is used, with null sent
					// as an empty string.
					if(currentResponse.FreeSpinsInfo != null && currentResponse.FreeSpinsInfo.Event == "groupSwitched" && BaseGameFs.Contains(currentResponse.FreeSpinsInfo.Name))
                    {
                        string correctMode = RespinsName.FirstOrDefault(x => x == previousResponse.FreeSpinsInfo.Name) ?? RespinsName.FirstOrDefault();
                        View.SetMode(freeSpinsModeProvider.ModePickerId, correctMode ?? "");
                    }
                    else
                    {
                        View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
                    }
			}
		}
		
		protected void OnCloseClicked()
		{
			if (UseViewUpdater)
			{
				var viewUpdater = Container.GetService<IFreeSpinsPopupViewUpdater>();
				viewUpdater?.UpdateViewBeforeClosingPopup(View.View);
			}
		}
		
		/// <summary>
		/// Second showing after a respin round: figures come from the first base group, which must
		/// exist because its used count is read without a null check.
		/// </summary>
		protected virtual async void ShowPopupAfterRespin(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			int freeSpinsCount = 0;
			double totalWin = 0;
			if (currentResponse.FreeSpinsInfo != null)
			{
				freeSpinsCount = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => BaseGameFs.Contains(x.Name)).UsedCount.GetValueOrDefault();
				totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
			}
			
			View.RestartStateMachine();

			if (UseFreespinMode)
			{
				var state = "free";
				if (currentResponse.FreeSpinsInfo != null)
				{
					state = currentResponse.FreeSpinsInfo.FreeSpinGroups?.FirstOrDefault(x => BaseGameFs.Contains(x.Name))?.Name ?? "free";
				}
				View.PostEvent(new ParamEvent<string>(state));
			}

			View.Display();
			View.SetWinNode(totalWin > 0);
			// Shown without animation, so a button close goes through the close state path, not
			// the delayed close.
			View.SetTotalWin(totalWin);
			View.SetSpinsWin(freeSpinsCount);
			View.SetRebuyState(false, null);
			
			// Here rebuy is offered when the option name is one of the base group names, under the
			// same config checks as ShowPopup.
			if (currentResponse.FreeSpinReBuyInfo != null && BaseGameFs.Contains(currentResponse.FreeSpinReBuyInfo?.PaymentOption?.Name))
			{
				var session = Container.GetService<SlotSession>();
				bool isFeatureEnabled = ClientProperties.Get<bool>("features.reBuyFreeSpins.enabled", false);
				bool isPopup = ClientProperties.Get<bool>("features.reBuyFreeSpins.isPopup", false);
				string[] games = ClientProperties.KeyExists("features.reBuyFreeSpins.games") ? ClientProperties.Get<string>("features.reBuyFreeSpins.games", "").Split(';') : null;
				if (isFeatureEnabled && games != null && games.Length != 0 && games.Contains(session.GameId) && !isPopup)
				{
					var option = currentResponse.FreeSpinReBuyInfo.PaymentOption;
					await PriceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
					View.SetRebuyState(true, option);
				}
			}

			currentResponse.ClearWinLines();
			currentResponse.ClearWinPositions();
			
			var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
			if (freeSpinsModeProvider != null)
			{
				// The mode is always "free" on this showing.
				View.SetMode(freeSpinsModeProvider.ModePickerId, "free");
			}
		}
		
		/// <summary>
		/// async void wrapper so the parameterless ReBuySpins event can start the asynchronous
		/// rebuy.
		/// </summary>
		private async void WaitForReBuy()
		{
			await TryReBuyFreeSpins();
		}
		
		/// <summary>
		/// Starts a payment for the current response's rebuy spin count and price, both required to
		/// have values, and closes the popup if the status is neither InProgress nor Completed; the
		/// returned result is the default new instance.
		/// </summary>
		protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
		{
			var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
			var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
			var res = new ReBuyFreeSpinsResult();
			if (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
			{
				var status = await reBuyFreeSpinsHandeler.StartPaymentOperation(
					gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value,
					gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value,
					Container, gameStateMachine.CurrentResponse);

				if (status != PaymentStatus.InProgress && status != PaymentStatus.Completed)
				{
					View.Close();
				}
			}
			return res;
		}
	}
}
