/*
 * Keeps the free-spins panel in the state that matches the game mode: a free-spins state chosen by
 * the free-spins info name, or the bg state. The constructor wraps the enter actions of the begin
 * and end free-spins popups and of the init state. When a popup appears, the panel switches after
 * a configured delay, and the panel is also set once after the init action completes.
 */
using Pulse;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameStateMachine;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.QuestMap
{
	/// <summary>
	/// this class updates top bar on game start, or when feature presents
	/// </summary>
	public class Game176TopBarController
	{
		private readonly Node _fsPanel;
		private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
		private readonly IGame176ResourceValues _resourceValues;

		public Game176TopBarController(ServiceContainer serviceContainer)
		{
			var gameNode = serviceContainer.GetService<ISlotGame>().GameNode;
			_fsPanel = gameNode.FindById("fs_panel");
			_gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
			_resourceValues = serviceContainer.GetService<IGame176ResourceValues>();
			CreateSubscriptions();
		}

		private void CreateSubscriptions()
		{
			// ParallelAction keeps the popup's own enter action running while the delay counts
			// from the same moment.
			_gameStateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(
				_gameStateMachine.BeginFreeSpinsPopup.EnterAction,
				new SequenceAction(
					new EmptyIntervalAction(_resourceValues.BeginFreeSpinsAppearDelay),
					new FuncIntervalAction(ToFreeSpins, true)
				)
			);

			_gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
				_gameStateMachine.EndFreeSpinsPopup.EnterAction,
				new SequenceAction(
					new EmptyIntervalAction(_resourceValues.EndFreeSpinsAppearDelay),
					new FuncIntervalAction(ToRegularSpins, true)
				)
			);

			// A sequence rather than a parallel action, so BeginGame reads the response only after
			// the original init action has finished.
			_gameStateMachine.Init.EnterAction = new SequenceAction(
				_gameStateMachine.Init.EnterAction,
				new FuncIntervalAction(BeginGame, true)
				);
		}

		private void BeginGame()
		{
			// Chooses the panel from the current response, so a game that starts in free spins
			// shows the free-spins panel.
			if (_gameStateMachine.CurrentResponse.IsFreeSpins)
			{
				ToFreeSpins();
			}
			else
			{
				ToRegularSpins();
			}
		}

		private void ToFreeSpins()
		{
			var multiplier = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
			_fsPanel.StateMachine.SwitchToState(Game176FsPanelStates.FsPanelState(multiplier));
		}

		private void ToRegularSpins()
		{
			_fsPanel.StateMachine.SwitchToState(Game176FsPanelStates.FsPanelState("bg"));
		}
	}
}
