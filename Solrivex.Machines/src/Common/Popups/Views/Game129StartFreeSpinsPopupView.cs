/*
 * Runs the start-of-free-spins popup, which shows the awarded spin count and closes when a chosen
 * state-machine state finishes its enter action. The constructor picks which states to watch from
 * whether a start button is used and whether per-mode states exist. Mode state names are built by
 * formatting a pattern with each view from IFreeSpinsModeProvider. Close also sends "default" so
 * the view's state machine returns to its starting state.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
	internal class Game129StartFreeSpinsPopupView : BaseSlotPopupView<Game129StartFreeSpinsPopupController>
	{
		private Node _view;

		public override string PopupId => SlotPopups.StartFreeSpins;

		public Game129StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode) : base(parent, view)
		{
			_view = view;
			
			// With a start button, "btnStart" clicks close through the "close" state. The plain
			// "freespins_add" state is preferred over per-mode variants.
			if (startWithButton)
			{
				var closeButtons = view.FindAllById<AbstractButtonNode>("btnStart");
				foreach (var closeButton in closeButtons)
				{
					closeButton.Clicked += OnBackToGameClicked;
				}

				var state = _view.StateMachine?.FindStateById("freespins_add");

				if (state != null)
				{
					state.EnterAction.Done += Close;
				}
				else if (useFreeSpinMode)
				{
					SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
				}
			}
			else
			{
				if (useFreeSpinMode)
				{
					SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
					// Without a button, both the added-spins and the initial per-mode states close
					// the popup.
					SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_{0}");
				}
				else
				{
					if (view.StateMachine == null)
					{
						return;
					}
					var freeSpinsState = view.StateMachine.FindStateById("freespins");
					if (freeSpinsState != null)
					{
						freeSpinsState.EnterAction.Done += Close;
					}

					var freeSpinsAddState = view.StateMachine.FindStateById("freespins_add");
					if (freeSpinsAddState == null)
					{
						return;
					}
					// Close is skipped here if both states share one EnterAction; otherwise it
					// would be hooked twice on the same action.
					if (freeSpinsState == null || freeSpinsState.EnterAction != freeSpinsAddState.EnterAction)
					{
						freeSpinsAddState.EnterAction.Done += Close;
					}
				}

			}
		}

		private void OnBackToGameClicked()
		{
			AbstractState closeState;

			var stateId = "close";
			// The handler is hooked before the event so the close animation's end is caught, and
			// it removes itself so Close runs once. Without the state, the popup closes at once.
			if (_view != null && _view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(stateId)) != null)
			{
				Action action = null;
				action = () =>
				{
					closeState.EnterAction.Done -= action;
					Close();
				};

				closeState.EnterAction.Done += action;
				_view.StateMachine.SendEvent(new ParamEvent<string>(stateId));
			}
			else
			{
				Close();
			}
		}

		public override void Close()
		{
			base.Close();
			_view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
		}

		public void SetFreeSpinsCounter(int counter)
		{
			var textNode = _view.FindAllById<BitmapTextNode>("freespin_text");
			foreach (var node in textNode)
			{
				// The count is written as a plain integer string, unlike the two-decimal end-popup
				// texts.
				node.Text = counter.ToString();
			}
		}

		private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
		{
			var freeSpinsState = container.GetService<IFreeSpinsModeProvider>();
			if (freeSpinsState != null && freeSpinsState.AllViews.Any())
			{
				freeSpinsState.AllViews.ForEach(x =>
				{
					// For pattern "freespins_add_{0}" and a mode view x, this looks up
					// "freespins_add_" followed by x.
					var state = view.StateMachine?.FindStateById(string.Format(pattertn, x));
					if (state != null)
					{
						state.EnterAction.Done += Close;
					}
				});
			}
		}
	}
}
