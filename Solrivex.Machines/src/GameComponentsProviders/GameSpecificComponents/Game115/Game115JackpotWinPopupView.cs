/*
 * Shows the Game115 jackpot win popup and its counting total. The constructor picks how the popup
 * closes. With closeWithButton, clicks on every closeBtn node close it, ending a running count
 * first. Otherwise, each time the game state machine enters Init, it subscribes so the popup
 * closes when a jackpot state's enter action finishes, and any touch resets the scene and ends the
 * count. GetAnimationAction builds the count and text animation and keeps it in
 * _popupAnimationAction, which the click and touch handlers end. SetTotalWin writes a value to all
 * total_win_text nodes.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
	public class Game115JackPotWinPopupView : BaseSlotPopupView<Game115JackpotWinPopupController>
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<Game115JackPotWinPopupView>();

		private readonly int _textAnimDuration;
		private readonly int _incrementDuration;
		private AbstractAction _popupAnimationAction;
		private const string SelectJackpotStateFormat = "jackpot{0}";
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		private ActionActivator _delayActivator;

		public override string PopupId
		{
			get { return SlotPopups.Jackpot; }
		}
		public Game115JackPotWinPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration, int incrementDuration, bool closeWithButton) : base(parent, view)
		{
			// Runs the delayed close used by OnBackToGameClicked.
			_delayActivator = new ActionActivator(_viewContainer.Game);
			_textAnimDuration = textAnimDuration;
			_incrementDuration = incrementDuration;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			if (closeWithButton)
			{
				var closeButtons = view.FindAllById<AbstractButtonNode>("closeBtn");
				foreach (var closeButton in closeButtons)
				{
					closeButton.Clicked += OnBackToGameClicked;
				}
			}
			else
			{
				var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
				machine.Init.Entered += () =>
				{
					SubscribeToSceneAnimationEvents();
					SubscribeToTouchEvents();
				};
            
			}
		}

		private void OnBackToGameClicked()
		{
			// If the count is still running, it is ended and the popup closes only after an
			// EmptyIntervalAction(1000) delay; the activator stops itself before closing.
			if (_popupAnimationAction != null && !_popupAnimationAction.IsDone)
			{
				_popupAnimationAction.End();
				_delayActivator.Action = new SequenceIntervalAction(new EmptyIntervalAction(1000),
					new FuncIntervalAction(() =>
					{
						_delayActivator.Stop();
						Close();
					},true));
				_delayActivator.Start();
			}
			else
			{
				Close();
			}
		}

		protected virtual void SubscribeToSceneAnimationEvents()
		{
			var winInfo = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;

			// do not run if there are no jackpot animation
			if (winInfo != null)
			{
				// State ids follow the response's jackpot count: three JackPotValues give
				// jackpot0, jackpot1 and jackpot2. Ids with no matching state are skipped.
				for (var i = 0; i < winInfo.JackPotValues.Count; i++)
				{
					var stateId = String.Format(SelectJackpotStateFormat, i);
					var animationState = _view.StateMachine?.FindStateById<BaseState>(stateId);

					if (animationState != null)
					{
						// Closing when the state's enter action is done ties the popup's lifetime
						// to that scene animation.
						animationState.EnterAction.Done += Close;
					}
				}
			}
		}

		protected virtual void SubscribeToTouchEvents()
		{
			_view.IsTouchable = true;
			// Origin at 0,0 with maximum width and height makes any touch on the view count.
			_view.TouchableArea = new Rectangle(0, 0, Int32.MaxValue, Int32.MaxValue);

			_view.TouchEvent += (sender, e) =>
			{
				if (e is TouchEvent)
				{
					// A touch returns the scene to its default state and cuts the count short.
					_view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
					if (_popupAnimationAction != null)
					{
						_popupAnimationAction.End();
					}
				}
			};

		}

		public void SetTotalWin(double totalWin)
		{
			var list = _view.FindAllById<BitmapTextNode>("total_win_text");
			foreach (var bitmapTextNode in list)
			{
				// Every matching node gets the same formatted value, so all copies of the total
				// agree.
				bitmapTextNode.Text = NumberFormatter.Format(totalWin, 2);
			}
		}

		public AbstractAction GetAnimationAction(double totalJackPotWin)
		{
			// Linear count from 1 to the total over _incrementDuration; with a total of 501,
			// amount 0.5 gives 1 + 500 × 0.5 = 251, which is shown rounded.
			var animAction = new InterpolateIntervalAction<double>
			{
				Duration = _incrementDuration,
				StartValue = 1,
				EndValue = totalJackPotWin,
				InterpolateFunction = (double value1, double value2, float amount) => value1 + (value2 - value1) * amount
			};

			animAction.ValueChange += (value) => SetTotalWin(Math.Round(value));

			var textAnimNode = _view.FindById("text");

			// The text node is sent "default" then "textanim" to restart its animation, and
			// "endanim" after _textAnimDuration, all alongside the count. A missing node or state
			// machine only skips these events.
			_popupAnimationAction = new ParallelAction(
				new FuncIntervalAction(() =>
				{
					if (textAnimNode != null && textAnimNode.StateMachine != null)
					{
						textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
						textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
					}
				}
				),
				animAction,
				new SequenceAction(
					new EmptyIntervalAction(_textAnimDuration),
					new FuncIntervalAction(() =>
					{
						if (textAnimNode != null && textAnimNode.StateMachine != null)
						{
							textAnimNode.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
						}
					})
				)
			);

			Log.Trace("Set popup jp win to: " + Math.Round(totalJackPotWin));
            Log.Trace("Set popup jp win to (without round): " + totalJackPotWin);
            
			// The trailing step writes the rounded total once the parallel part finishes, so the
			// display ends on the exact value rather than the last interpolated one.
			return new SequenceAction(
				_popupAnimationAction,
				new FuncIntervalAction(() => SetTotalWin(Math.Round(totalJackPotWin)))
			);
		}
	}
}
