/*
 * Builds and drives this game's popup for starting or adding free spins. The provider creates the
 * view over the popup scene and a controller for it. The controller owns a state-machine listener
 * that calls ShowPopup when the begin-free-spins popup state is entered, and the view's Closed
 * event resumes the game state machine. ShowPopup fills in the counter and posts scene events that
 * select an animation state. The view closes when a chosen state's enter action finishes or when
 * the start button is clicked, and Close resets the scene to "default". Showing and closing pair
 * up tutorial pause and resume, navigation-stack registration and optional background-sound stop
 * and restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
	internal class Game103StartFreeSpinsPopupProvider : BasePopupProvider
	{
		private Game103StartFreeSpinsPopupView _view;
		public Game103StartFreeSpinsPopupView View => _view;

		public Game103StartFreeSpinsPopupProvider(ServiceContainer container,
			IHierarchicContentManager contentManager,
			string sceneName = "scene_mobile.scene",
			bool startWithButton = false,
			bool stopBackgroundSoundOnStart = false,
			bool stopBackgroundSoundOnAdd = false,
			bool useFreeSpinMode = false) : base(container, contentManager, sceneName)
		{
			// The view is created first because the controller takes it as a constructor argument.
			_view = new Game103StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
			var popupController = new Game103StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode);
			Controllers.Add(popupController);
		}
	}

	internal class Game103StartFreeSpinsPopupMachineListener : StateMachineListener
	{
		/// <summary>
		/// Entry into the begin-free-spins popup state is forwarded to this controller.
		/// </summary>
		private readonly Game103StartFreeSpinsPopupController _startFreeSpinsPopupController;

		public Game103StartFreeSpinsPopupMachineListener(ServiceContainer container,
			Game103StartFreeSpinsPopupController startFreeSpinsPopupController) : base(container)
		{
			_startFreeSpinsPopupController = startFreeSpinsPopupController;
		}

		public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			_startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
		}
	}

	internal class Game103StartFreeSpinsPopupController : BaseSlotPopupController<Game103StartFreeSpinsPopupView>, IStateMachineListenerController
	{
		private readonly bool _useFreespinMode;
		private readonly ServiceContainer _container;
		private readonly bool _stopBackgroundSoundOnStart;
		private readonly bool _stopBackgroundSoundOnAdd;

		public IStateMachineListener StateMachineListener { get; private set; }

		public Game103StartFreeSpinsPopupController(Game103StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode) : base(
			popupView, container, false)
		{
			// The listener is created first because the next line subscribes through its
			// StateMachine.
			StateMachineListener = new Game103StartFreeSpinsPopupMachineListener(container, this);

			// Every close of the view resumes the game state machine.
			popupView.Closed += StateMachineListener.StateMachine.Resume;

			_useFreespinMode = useFreespinMode;
			_container = container;
			_stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
			_stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
		}

		public void ShowPopup(ISpinResponse current, ISpinResponse previous)
		{
			View.Display();

			// A null FreeSpinsAdded is shown as 0.
			View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());

			// "default" is posted first to reset the scene before the chosen state event.
			View.PostEvent(new ParamEvent<string>("default"));
			// For example, Event "started" or "groupSwitched", or a Name containing "hot", gives
			// "freespins", while Event "added" with any other name gives "freespins_add".
			var eventName = current.FreeSpinsInfo.Event == "started" || current.FreeSpinsInfo.Event == "groupSwitched" || current.FreeSpinsInfo.Name.Contains("hot") ? "freespins" : "freespins_add";
			if (!_useFreespinMode)
			{
				View.PostEvent(new ParamEvent<string>(eventName));
			}
			else
			{
				var modeProvider = _container.GetService<IFreeSpinsModeProvider>();
				if (modeProvider != null)
				{
					// Mode M gives "freespins_M" or "freespins_add_M". Without a mode provider, no
					// state event follows "default".
					var evName = $"{eventName}_{modeProvider.CurrentMode}";
					View.PostEvent(new ParamEvent<string>(evName));
				}
			}
		}

		protected override void OnPopupShowing()
		{
			// Background sound is stopped only when FreeSpinsInfo and a sound controller exist and
			// the event matches its flag: "started" with stop-on-start, or "added" with
			// stop-on-add.
			if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null && ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||  (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
			{
				_slotSoundController.StopBackgroundSound();
			}

			_slotPopupCoordinator.OnPopupShown(View.PopupId, View);
			_navigationStack.Register(this);
			_tutorialManager.Pause();
		}

		protected override void OnPopupClosed()
		{
			// This mirrors the stop condition in OnPopupShowing but is evaluated against the state
			// machine's current response at close time.
			if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null && ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") || (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
			{
				_slotSoundController.PlayBackgroundSound();
			}

			// These undo the coordinator, navigation and tutorial steps done in OnPopupShowing.
			_slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
			_navigationStack.Unregister(this);
			_tutorialManager.Resume();
		}
	}

	internal class Game103StartFreeSpinsPopupView : BaseSlotPopupView<Game103StartFreeSpinsPopupController>
	{
		private Node _view;

		public override string PopupId => SlotPopups.StartFreeSpins;

		public Game103StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode) :
			base(parent, view)
		{
			_view = view;
			// With a button, closing waits for a click. The exception is "freespins_add", which
			// closes itself when its enter action finishes. If that state is missing, the per-mode
			// add states are used instead when mode is on.
			if (startWithButton)
			{
				var allStart = view.FindAllById<AbstractButtonNode>("btnStart");
				foreach (var abnStart in allStart)
				{
					abnStart.Clicked += OnBackToGameClicked;
				}

				var state = view.StateMachine.FindStateById("freespins_add");
				if (state != null)
				{
					state.EnterAction.Done += Close;
				}
				else
				{
					if (useFreeSpinMode)
					{
						SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
					}
				}
			}
			else
			{
				// Without a button, both start and add states close the popup when they finish.
				if (useFreeSpinMode)
				{
					SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
					SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_{0}");
				}
				else
				{
					// A scene without a state machine gets no close hook.
					if (view.StateMachine == null) return;
					var freespins = view.StateMachine.FindStateById("freespins");
					if (freespins != null)
					{
						freespins.EnterAction.Done += Close;
					}
					var addFreespins = view.StateMachine.FindStateById("freespins_add");
					if (addFreespins == null) return;
					// When both ids share one EnterAction, Close is subscribed only once, so it
					// does not run twice.
					if (freespins == null || freespins.EnterAction != addFreespins.EnterAction)
					{
						addFreespins.EnterAction.Done += Close;
					}
				}
			}
		}

		private void OnBackToGameClicked()
		{
			// This plays the "close" state and then closes. The handler removes itself, so one
			// click closes once and later entries of that state do not call Close.
			AbstractState closeState;

			var stateName = "close";
			if (_view != null && _view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(stateName)) != null)
			{
				Action lambda = null;
				lambda = () =>
				{
					closeState.EnterAction.Done -= lambda;
					Close();
				};
				closeState.EnterAction.Done += lambda;
				_view.StateMachine.SendEvent(new ParamEvent<string>(stateName));
			}
			else
			{
				// If there is no "close" state, the popup closes immediately.
				Close();
			}
		}

		public override void Close()
		{
			base.Close();
			// The scene is reset to "default" after the base close, so it starts from that state
			// on the next display.
			_view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
		}

		public void SetFreeSpinsCounter(int counter)
		{
			// Every node with this id gets the same text.
			var freespinCounter = _view.FindAllById<BitmapTextNode>("freespin_text");
			foreach (var node in freespinCounter)
			{
				node.Text = counter.ToString();
			}
		}

		/// <summary>
		/// Each mode view name is formatted into the pattern, so "freespins_{0}" with view V gives
		/// "freespins_V". Missing states are skipped, and having no provider or an empty list
		/// subscribes nothing.
		/// </summary>
		private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
		{
			var modeProvider = container.GetService<IFreeSpinsModeProvider>();
			if (modeProvider != null && modeProvider.AllViews.Any())
			{
				modeProvider.AllViews.ForEach(x =>
				{
					var state = view.StateMachine.FindStateById(string.Format(pattertn, x));
					if (state != null)
					{
						state.EnterAction.Done += Close;
					}
				});
			}
		}
	}
}
