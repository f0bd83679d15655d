/*
 * Puts a frame animation on the reel holder named by the spin response's WildReel group, and takes
 * it off again when a spin accelerates or after the end-of-free-spins popup has run. One frame
 * node is loaded once and reused for every placement. _lastHolder remembers where it was last
 * placed, so Reset can empty that holder.
 */
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
	public class Game176TravelingWildReelController
	{
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly Node _frameScene;
		private readonly Node _rootNode;
		/// <summary>
		/// Set on each placement and never cleared, so every Reset after the first placement
		/// targets the most recent holder.
		/// </summary>
		private Node _lastHolder;

		public Game176TravelingWildReelController(Pulse.ServiceContainer serviceContainer)
		{
			_gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
			_rootNode = serviceContainer.GetService<ISlotGame>().GameNode;

			var slotContentManagerProvider = serviceContainer.GetService<ISlotContentManagerProvider>();
			_frameScene = slotContentManagerProvider
			              .LoadNodeFromContentManagerByAspect(slotContentManagerProvider.GetAdditionalContentManager(),
			                                                  "ramka.scene");

			CreateSubscriptions();
		}

		private void CreateSubscriptions()
		{
			// AddWildReel runs ahead of the existing Init and WaitAccelerationComplete actions, so
			// the frame appears as those states begin; Reset likewise runs ahead of Accelerate,
			// but after the popup's own action.
			_gameStateMachine.Init.EnterAction = new SequenceAction(
			                                                        new FuncIntervalAction(AddWildReel),
			                                                       _gameStateMachine.Init.EnterAction);
			_gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
			                                                                            new FuncIntervalAction(AddWildReel),
			                                                                            _gameStateMachine.WaitAccelerationComplete.EnterAction);
			_gameStateMachine.Accelerate.EnterAction = new SequenceAction(
			                                                              new FuncIntervalAction(Reset),
			                                                             _gameStateMachine.Accelerate.EnterAction);
			_gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
			                                                              _gameStateMachine.EndFreeSpinsPopup.EnterAction,
			                                                              new FuncIntervalAction(Reset));
		}

		private void AddWildReel()
		{
			// Only the first group with type WildReel is used; a missing response, missing groups
			// or no such group leaves the frame where it is.
			var wildReel = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "WildReel");

			if (wildReel == null)
			{
				return;
			}

			// The holder id is built from the group's FirstPosition, so FirstPosition 2 gives
			// ramka_holder_2.
			var targetHolder = _rootNode.FindById($"ramka_holder_{wildReel.FirstPosition}");

			targetHolder.AddChild(_frameScene);
			_frameScene.StateMachine.SwitchToState("anim");

			_lastHolder = targetHolder;
		}

		private void Reset()
		{
			if (_lastHolder == null)
			{
				return;
			}

			// Removes every child of the holder, not only the frame; before the first placement it
			// does nothing.
			_lastHolder.RemoveAllChildren();
		}
	}
}
