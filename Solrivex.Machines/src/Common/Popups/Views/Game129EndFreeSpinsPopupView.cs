/*
 * Runs the end-of-free-spins popup. It writes the total-win, spin-count and rebuy-price texts and
 * drives the "page" state machine between win and lose states. Pressing back-to-game closes the
 * popup through a matching close animation. Every "rebuy_btn", "ButtonStates" and "RebuyPrice"
 * node is handled, not just the first. SetWinNode stores the flag that later picks the close
 * state. SetTotalWin with animation starts a count-up on _activator, and a click during it ends
 * the count-up and closes after a delay without playing the close state.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common;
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
	internal class Game129EndFreeSpinsPopupView<T> : BaseSlotPopupView<T>
		where T : Game129EndFreeSpinsPopupController
	{
		private readonly Node _page;

		private bool _hasWin;

		private readonly EndFreeSpinsPriceFormatter _priceFormatter;
		private bool _closeOnAnimFinished;
		private ActionActivator _activator;
		private ActionActivator _delayActivator;
		/// <summary>
		/// Set by SetTotalWin and read on back-to-game to decide between the delayed close and the
		/// close state.
		/// </summary>
		private bool _animateTotalWin;

		public override string PopupId => SlotPopups.EndFreeSpins;

		public event Action ReBuySpins = () => { };

		public Game129EndFreeSpinsPopupView(Node parent, Node view, EndFreeSpinsPriceFormatter priceFormatter, bool closeOnAnimFinished = false) : base(parent, view)
		{
			_activator = new ActionActivator(_viewContainer.Game);
			_delayActivator = new ActionActivator(_viewContainer.Game);
			_priceFormatter = priceFormatter;
			_closeOnAnimFinished = closeOnAnimFinished;

			_page = _view.FindById<Node>("page");

			var closerButtons = view.FindAllById<AbstractButtonNode>("back_to_game");

			var rebuyButton = view.FindAllById<AbstractButtonNode>("rebuy_btn");
			// Each rebuy button found raises the same ReBuySpins event.
			foreach (var button in rebuyButton)
			{
				if (button != null)
					button.Clicked += () => ReBuySpins();
			}

			if (closeOnAnimFinished)
			{
				const string winStateName = "winClose";
				const string loseStateName = "loseClose";

				AbstractState winState;
				AbstractState loseState;
				// The self-removing handler is hooked only when both "winClose" and "loseClose"
				// exist. It detaches from both before closing, so the first one to finish closes
				// the popup once.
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
			// Gives "winClose" or "loseClose". Without a prior SetWinNode call, _hasWin is false
			// and the lose variant is used.
			var stateId = (_hasWin ? "win" : "lose") + "Close";

			// This is captured before End() so it reflects whether the count-up was still running
			// when the button was clicked.
			var startShowAnim = (_activator.Action == null || _activator.Action.IsDone);
			_activator.End();

			// An interrupted count-up closes after an empty interval of 1000, in the time units of
			// the 4000 count-up, instead of playing the close state.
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
				// is caught, and it unhooks itself so Close runs once.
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
			var buttonStatesNodes = _view.FindAllById<Node>("ButtonStates");
			var texts = _view.FindAllById<BitmapTextNode>("RebuyPrice");

			// Nothing happens unless at least one "ButtonStates" node and one "RebuyPrice" text
			// exist.
			if (buttonStatesNodes.Count != 0 && texts.Count != 0)
			{
				if (isRebuy)
				{
					foreach (var t in texts)
					{
						if (option != null)
						{
							// A missing Price is passed to the formatter as 0.
							_priceFormatter.SetRebuyPrice(t, option.ProviderProductId, option.Price.GetValueOrDefault());
						}
						else
						{
							// With no payment option, every price text shows "0".
							t.Text = 0.ToString();
						}
					}

					foreach (var node in buttonStatesNodes)
					{
						var state = node.StateMachine.FindStateById("rebuy");
						// Each entry into the state also writes a test-log line.
						state.Entered += () => MachinesTestLogger.AddTestLog("End FS popup, rebuy state: rebuy state entered");

						node.StateMachine.SendEvent(new ParamEvent<string>("rebuy"));
					}	
				}
				else
				{
					foreach (var node in buttonStatesNodes)
					{
						var state = node.StateMachine.FindStateById("default");
						state.Entered += () => MachinesTestLogger.AddTestLog("End FS Popup, rebuy state: default state entered");

						node.StateMachine.SendEvent(new ParamEvent<string>("default"));
					}
				}
			}
		}

		public void SetSpinsWin(int spinsWin)
		{
			// One count is written to both the win and lose texts so whichever layout is active
			// shows it.
			SetTextById("spins_win_text", spinsWin);
			SetTextById("spins_lose_text", spinsWin);
		}

		public void SetWinNode(bool hasWin)
		{
			// Stored for OnBackToGameClicked, which derives the close state id from it.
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
			// Every node with this id receives the mode event; nodes without a state machine are
			// skipped.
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
			// Each step displays EndValue times progress rounded to two places. For 12.345 at
			// progress 0.5, that gives 6.17.
			var valueChangeAction = new InterpolateIntervalAction<double>
			{
				Duration = duration,
				StartValue = 0.0,
				EndValue = value,
				InterpolateFunction = (value1, value2, amount) => Math.Round(value2 * amount, 2)
			};
			valueChangeAction.WithTimeFunction(easing);
			valueChangeAction.ValueChange += v => texts.ForEach(t => t.Text = NumberFormatter.Format(v, 2));
			// The trailing function stops the activator when the count-up has finished.
			_activator.Action = new SequenceIntervalAction(valueChangeAction, new FuncIntervalAction(() =>
			{
				_activator.Stop();
			}, true));
			_activator.Start();
		}
	}
}
