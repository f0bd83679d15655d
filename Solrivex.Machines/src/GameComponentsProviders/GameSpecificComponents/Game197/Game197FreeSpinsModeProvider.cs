/*
 * Switches the free-spins view mode on every scene node that carries the picker id. When the
 * begin-free-spins popup or free-spin recovery is entered, it reads the free-spins name from the
 * game state machine's current response rather than from the handler arguments. After a delay it
 * sends a formatted mode name to each picker node. When the end-free-spins popup closes, it sends
 * "default" to them at once. One action activator, driven by the cached scene root's frame pulse,
 * runs the delayed switch.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
	internal class Game197FreeSpinsModeProvider : StateMachineListener, IFreeSpinsModeProvider
	{
		private readonly string _modeNameFormat;
		private readonly string _modePickerNodeName;
		private readonly string _groupMarker;

		private ActionActivator _activator;
		private Node _root;
		public string CurrentMode { get; private set; }
		public string GroupMarker => _groupMarker;
		public string[] AllViews { get; private set; }
		public string ModePickerId => _modePickerNodeName;

		/// <summary>
		/// Resolved lazily from the slot game service on first use and then cached. The constructor
		/// already reads it, so that service must be registered before this provider is built.
		/// </summary>
		private Node Root
		{
			get
			{
				if (_root == null)
					_root = Container.GetService<reelengine.pcl.ISlotGame>().GameNode;

				return _root;
			}
		}

		public Game197FreeSpinsModeProvider(ServiceContainer container, string modePickerNodeName, string modeNameFormat, params string[] allViews)
			: base(container)
		{
			_modeNameFormat = modeNameFormat;
			_modePickerNodeName = modePickerNodeName;
			AllViews = allViews ?? new string[0];
			_activator = new ActionActivator(Root.FramePulse);
		}

		public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			GameStateMachine<ISpinResponse> stateMachineProvider = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
			var symbolId = stateMachineProvider.CurrentResponse.FreeSpinsInfo.Name;
			SetMode(symbolId);
		}

		public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			GameStateMachine<ISpinResponse> stateMachineProvider = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
			var symbolId =  stateMachineProvider.CurrentResponse.FreeSpinsInfo.Name;
			
			SetMode(symbolId);
		}

		public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			List<Node> pickerNodes = Root.FindAllById<Node>(_modePickerNodeName);

			foreach (Node node in pickerNodes)
			{
				node.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// Runs a two-step sequence: an empty interval of 900, then a one-shot step. That step
		/// stores the mode, notifies every picker node found at that moment, then ends and detaches
		/// the activator. A null symbolId falls back to "free", so a format of "mode_{0}" gives
		/// "mode_free".
		/// </summary>
		public void SetMode(string symbolId)
		{
			List<AbstractAction> actions = new List<AbstractAction>();

			actions.Add(new EmptyIntervalAction(900));

			actions.Add(new FuncIntervalAction(delegate
			{
				CurrentMode = string.Format(_modeNameFormat, symbolId ?? "free");
				List<Node> pickerNodes = Root.FindAllById<Node>(_modePickerNodeName);

				foreach (Node node in pickerNodes)
				{
					node.StateMachine.SendEvent(new ParamEvent<string>(CurrentMode));
				}

				_activator.End();
				_activator.Action = null;
			} , true));

			_activator.Action = new SequenceAction(actions);
			_activator.Start();
		}
	}
}
