/*
 * Runs the end-of-free-spins popup. It fills the total-win, spin-count and rebuy-price texts and
 * switches the "page" state machine between win and lose. It closes the popup by playing the
 * matching close state. SetWinNode should be called before the back-to-game button is pressed,
 * because the close state is chosen from the flag it stores. SetTotalWin with animation runs a
 * count-up on _activator; a click during that count-up ends it and closes after a fixed delay
 * instead of playing the close state. Rebuy clicks are only forwarded through the ReBuySpins
 * event.
 */
using System;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
	internal class Game121EndFreeSpinsPopupView<T> : BaseSlotPopupView<T>
		where T : Game121EndFreeSpinsPopupController
	{
		private readonly Node _page;

		private bool _hasWin;

		private readonly EndFreeSpinsPriceFormatter _priceFormatter;
		private bool _closeOnAnimFinished;
		private ActionActivator _activator;
		private ActionActivator _delayActivator;
		/// <summary>
		/// Set by SetTotalWin. Together with the state of _activator, it decides whether a
		/// back-to-game click waits on a delay or plays the close state.
		/// </summary>
		private bool _animateTotalWin;

		public override string PopupId => SlotPopups.EndFreeSpins;

		public event Action ReBuySpins = () => { };

		public Game121EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
		{
			_activator = new ActionActivator(_viewContainer.Game);
			_delayActivator = new ActionActivator(_viewContainer.Game);
			_priceFormatter = priceFormatter;
			_closeOnAnimFinished = closeOnAnimFinished;

			_page = _view.FindById<Node>("page");

			var closerButtons = view.FindAllById<AbstractButtonNode>("back_to_game");

			var rebuyButton = view.FindById<AbstractButtonNode>("rebuy_btn");
			// The rebuy button is optional, so views without it simply never raise ReBuySpins.
			if(rebuyButton != null)
				rebuyButton.Clicked += () => ReBuySpins();
			
			if (closeOnAnimFinished)
			{
				const string winStateName = "winClose";
				const string loseStateName = "loseClose";

				AbstractState winState;
				AbstractState loseState;
				// The handler is hooked only when both close states exist. It unhooks itself from
				// both before closing, so whichever state finishes first closes the popup exactly
				// once.
				if (_page != null && _page.StateMachine != null && (winState = _page.StateMachine.FindStateById(winStateName)) != null && (loseState = _page.StateMachine.FindStateById(loseStateName)) != null)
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

			closerButtons.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);
		}

		private void OnBackToGameClicked()
		{
			AbstractState closeState;
			// Gives "winClose" or "loseClose". _hasWin stays false until SetWinNode is called, so
			// the lose variant is the default.
			var stateId = (_hasWin ? "win" : "lose") + "Close";

			// This is read before End() so the check still reflects whether the count-up was
			// running at the moment of the click.
			var startShowAnim = (_activator.Action == null || _activator.Action.IsDone);
			_activator.End();

			// A click during the count-up skips the close state. The popup closes after an empty
			// interval of 1000, in the same time units as the 4000 count-up.
			if (_animateTotalWin && !startShowAnim)
			{
				_delayActivator.Action = new SequenceIntervalAction(
					new EmptyIntervalAction(1000),
					new FuncIntervalAction(() =>
					{
						_delayActivator.Stop();
						Close();
					}, true));
				_delayActivator.Start();
				return;
			}
			if (_page != null && _page.StateMachine != null && (closeState = _page.StateMachine.FindStateById(stateId)) != null)
			{
				Action action = null;
				action = () =>
				{
					closeState.EnterAction.Done -= action;
					Close();
				};

				// The handler is hooked before the event is sent so the end of the close animation
				// is not missed. It removes itself so a later entry into that state does not call
				// Close again.
				closeState.EnterAction.Done += action;
				_page.StateMachine.SendEvent(new ParamEvent<string>(stateId));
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
			var price = _view.FindById<BitmapTextNode>("RebuyPrice");

			// Both the "ButtonStates" node and the "RebuyPrice" text must exist; otherwise the
			// call does nothing.
			if (buttonStatesNode != null && price != null)
			{
				if (isRebuy)
				{
					// A null Price is passed to the formatter as 0.
					_priceFormatter.SetRebuyPrice(price, option.ProviderProductId, option.Price.GetValueOrDefault());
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
			// The same count goes to both texts so it shows in whichever of the win and lose
			// layouts is active.
			SetTextById("spins_win_text", spinsWin);
			SetTextById("spins_lose_text", spinsWin);
		}

		public void SetWinNode(bool hasWin)
		{
			// Stored for OnBackToGameClicked, which builds the close state id from it.
			_hasWin = hasWin;

			if (_page != null && _page.StateMachine != null)
			{
				string state = "win";
				if (!hasWin)
				{
					state = "lose";
				}

				_page.StateMachine.SendEvent(new ParamEvent<string>(state));
			}
		}

		public void SetMode(string modePickerId, string mode)
		{
			// Every node with the given id receives the mode event; nodes without a state machine
			// are skipped, and no matches means nothing happens.
			var modePickers = _view.FindAllById<Node>(modePickerId);
			foreach (Node modePicker in modePickers)
			{
				if (modePicker.StateMachine != null)
				{
					modePicker.StateMachine.SendEvent(new ParamEvent<string>(mode));
				}
			}
		}

		private void SetTextById(string name, double value)
		{
			var texts = _view.FindAllById<BitmapTextNode>(name);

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
			var texts = _view.FindAllById<BitmapTextNode>(name);
			texts.ForEach(t => t.Text = NumberFormatter.Format(0.0, 2));

			const int duration = 4000;
			// The easing rounds progress to three decimals, so 0.12345 becomes 0.123.
			Func<float, float> easing = t => (float)Math.Round(t, 3);
			// Each step shows EndValue times progress rounded to two places and ignores
			// StartValue. For a win of 12.345 at progress 0.5, the shown value is 6.17.
			var valueChangeAction = new InterpolateIntervalAction<double>
			{
				Duration = duration,
				StartValue = 0.0,
				EndValue = value,
				InterpolateFunction = (value1, value2, amount) => Math.Round(value2 * amount, 2)
			};
			valueChangeAction.WithTimeFunction(easing);
			valueChangeAction.ValueChange += v => texts.ForEach(t => t.Text = NumberFormatter.Format(v, 2));
			// The trailing function stops the activator once the count-up has run to its end.
			_activator.Action = new SequenceIntervalAction(valueChangeAction, new FuncIntervalAction(() =>
			{
				_activator.Stop();
			}, true));
			_activator.Start();
		}
	}
}
