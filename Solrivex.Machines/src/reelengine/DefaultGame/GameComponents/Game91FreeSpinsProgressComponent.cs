/*
 * Drives a progress meter node and its activator node from each spin response by wrapping enter
 * actions and events of the shared game state machine. The first "Counter" group's CollectCount
 * picks the meter's "step_N" state, the first "ExpectWinning" group's CollectCount picks its
 * "win_N" state, and resets send "default". BuildAction gives the per-spin meter movement and arms
 * a one-shot Accelerate handler that jumps straight to the final step. The _currentStep field is
 * shared by these closures so that "next" is not sent again for a step already reached. With fast
 * spins on, meter timing runs at TimeScale 5 and is then put back to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace ReelEngine.DefaultGame.GameComponents
{
	public class Game91FreeSpinsProgressComponent
	{
		private Pulse.ServiceContainer _container;
		private Pulse.Scene.Node _slotNode;
		private Pulse.Scene.Node _progressNode;
		private Pulse.Scene.Node _progressActivatorNode;
		private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _stateMachine;
		/// <summary>
		/// Last step the meter was advanced to with "next"; set back to 0 wherever the meter is
		/// sent to "default".
		/// </summary>
		private int _currentStep = 0;
		readonly GameTimeAccelerationProvider _fastSpinsProvider;

		public Game91FreeSpinsProgressComponent(Pulse.ServiceContainer container)
		{
			_container        = container;
			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
			_stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			var resourceProvider = _container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
			_slotNode            = resourceProvider.SlotNode;
			_progressActivatorNode = _slotNode.FindById("progress_activator");
			_progressNode = _slotNode.FindById("progressive");

			// Runs before the existing Init action and snaps the meter to the saved step without
			// animating, e.g. CollectCount 3 gives "step_3". LazyAction builds the action on
			// entry, so it reads the response current at that time.
			_stateMachine.Init.EnterAction = new SequenceAction(
				new LazyAction(()=>new FuncIntervalAction(() => 
				{
					if (_stateMachine.CurrentResponse.SpecialSymbolGroups != null && _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "Counter"))
					{                        
						var progress = _stateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Counter");
						_progressNode.StateMachine.SendEvent(new ParamEvent<string>($"step_{progress.CollectCount}"));                     
					}
					
				})), 
				_stateMachine.Init.EnterAction);
			// The reset runs after the RegularSpins action, but in parallel with the ShortWinLines
			// action.
			_stateMachine.RegularSpins.EnterAction = new SequenceAction(
				_stateMachine.RegularSpins.EnterAction, 
				new LazyAction(()=>ResetAction()));
			_stateMachine.ShortWinLines.EnterAction = new ParallelAction(
				_stateMachine.ShortWinLines.EnterAction,
				new LazyAction(()=>ResetAction()));
			// Puts the meter into its win state before the existing recovery action runs.
			_stateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction( new LazyAction(()=>BuildFsAction()),_stateMachine.FreeSpinsRecovery.EnterAction);
			_stateMachine.BeginFreeSpinsPopup.Exited += BeginFreeSpinsPopupExited;
			_stateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(new LazyAction(() => BuildEndFsAction()),
				_stateMachine.EndFreeSpinsPopup.EnterAction); 
		}

		/// <summary>
		/// Does nothing, returning an empty action, on free-spin responses other than the one that
		/// starts free spins. With a Counter group at CollectCount 0 it re-enables the activator
		/// and resets the meter. With no Counter group it resets the meter and disables the
		/// activator outside free spins.
		/// </summary>
		AbstractIntervalAction ResetAction()
		{
			List<AbstractIntervalAction> actions = new List<AbstractIntervalAction>();
			if (!_stateMachine.CurrentResponse.IsFreeSpins || _stateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
			{
				if (_stateMachine.CurrentResponse.SpecialSymbolGroups != null && _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "Counter"))
				{
					var progressCollectCount = _stateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Counter")
						.CollectCount;
					if (progressCollectCount == 0)
					{
						if (_fastSpinsProvider.IsFastSpinsEnabled)
						{
							actions.Add(new FuncIntervalAction(() => _progressNode.TransformModel.TimeScale = 5f));
						}
						actions.Add(new FuncIntervalAction(() =>
						{
							_progressActivatorNode.StateMachine.SendEvent(new ParamEvent<string>("normal"));
							_progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
							_currentStep = 0;
						}));
						if (_fastSpinsProvider.IsFastSpinsEnabled)
						{
							actions.Add(new FuncIntervalAction(() => _progressNode.TransformModel.TimeScale = 1f));
						}
					}
				}
				else
				{
					if (_fastSpinsProvider.IsFastSpinsEnabled)
					{
						actions.Add(new FuncIntervalAction(() => _progressNode.TransformModel.TimeScale = 5f));
					}
					actions.Add(new FuncIntervalAction((() =>
					{
							_progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
							_currentStep = 0;
							if (!_stateMachine.CurrentResponse.IsFreeSpins)
							{
								_progressActivatorNode.StateMachine.SendEvent(new ParamEvent<string>("dis"));
							}
					})));
					if (_fastSpinsProvider.IsFastSpinsEnabled)
					{
						actions.Add(new FuncIntervalAction(() => _progressNode.TransformModel.TimeScale = 1f));
					}
				}

				// A Counter group with a nonzero count adds nothing, so a placeholder keeps the
				// sequence non-empty.
				if (actions.Count <= 0)
				{
					actions.Add(new EmptyIntervalAction());
				}

				return new SequenceIntervalAction(actions);
			}

			return new EmptyIntervalAction();
		}

		void BeginFreeSpinsPopupExited()
		{
			// Reads the first ExpectWinning group, e.g. CollectCount 2 sends "win_2".
			var progress = _stateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "ExpectWinning").CollectCount;
			_progressNode.StateMachine.SendEvent(new ParamEvent<string>($"win_{progress}"));
		}

		AbstractIntervalAction BuildFsAction()
		{
			var actions = new List<AbstractIntervalAction>();
			if (_stateMachine.CurrentResponse.SpecialSymbolGroups != null && _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "ExpectWinning"))
			{
				actions.Add(new FuncIntervalAction(() =>
				{
					_progressNode.StateMachine.SendEvent(new ParamEvent<string>($"win_{_stateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "ExpectWinning").CollectCount}"));
				})); 
			}
			
			// With no ExpectWinning group the sequence is built from an empty list.
			return new SequenceIntervalAction(actions);
		}
		
		AbstractIntervalAction BuildEndFsAction()
		{
			var actions = new List<AbstractIntervalAction>();
			actions.Add(new FuncIntervalAction(() =>
			{
				// When free spins end, the meter returns to its start and the step count is
				// cleared.
				_progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
				_currentStep = 0;
			}));
			return new SequenceIntervalAction(actions);
		}
		
		/// <summary>
		/// Progress actions animate the meter. The other actions run after them as a tail: a pause
		/// on the free-spins start, otherwise an empty action.
		/// </summary>
		public AbstractIntervalAction BuildAction()
		{
			SequenceIntervalAction actionToPlay;
			var coverNode = _container.GetService<ISlotGame>().GameNode.FindById("coverSpinNode");
			var progressActions = new List<AbstractIntervalAction>();
			var otherActions = new List<AbstractIntervalAction>();
			
			if (_stateMachine.CurrentResponse.IsFreeSpins && _stateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				return new EmptyIntervalAction();
			}			

			if (_stateMachine.CurrentResponse.SpecialSymbolGroups != null && _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "Counter"))
			{
				progressActions.Add(new FuncIntervalAction(() => _progressActivatorNode.StateMachine.SendEvent(new ParamEvent<string>("normal"))));
				var progressCollectCount = _stateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Counter")?.CollectCount;
				// Snaps the meter to step N-1 and then sends "next" to animate into step N. For
				// example, N=3 and _currentStep=2 sends "step_2", then "next", and sets
				// _currentStep to 3. If _currentStep is already 3, no "next" is sent.
				if (progressCollectCount > 0)
				{
					// move meter
					if (_fastSpinsProvider.IsFastSpinsEnabled)
					{
						progressActions.Add(new FuncIntervalAction(() => _progressNode.TransformModel.TimeScale = 5f));//fast spins
					}
					progressActions.Add(new FuncIntervalAction(() => _progressNode.StateMachine.SendEvent(new ParamEvent<string>($"step_{progressCollectCount - 1}"))));
					progressActions.Add(new FuncIntervalAction((() =>
					{
						if (_currentStep < progressCollectCount.Value)
						{
							_currentStep = progressCollectCount.Value;
							_progressNode.StateMachine.SendEvent(new ParamEvent<string>("next"));
						}
					})));
					
					if (!_fastSpinsProvider.IsFastSpinsEnabled)
					{
						// The wait length is taken from step_1's enter action, used for every
						// step. With fast spins it is divided by 5 to match TimeScale 5.
						progressActions.Add( //animation duration
							new EmptyIntervalAction(((_progressNode.StateMachine.FindStateById("step_1").EnterAction as	AbstractIntervalAction).Duration)));
					}
					else
					{
						progressActions.Add( //animation duration
								new EmptyIntervalAction(((_progressNode.StateMachine.FindStateById("step_1").EnterAction as	AbstractIntervalAction).Duration / 5))); 
					}

					if (_fastSpinsProvider.IsFastSpinsEnabled)
					{
						progressActions.Add(new FuncIntervalAction(() => _progressNode.TransformModel.TimeScale = 1f));//reset to normal
					}
					
					// Only the response that starts free spins reaches here. The meter plays "end"
					// and the sequence then holds for 3000.
					if (_stateMachine.CurrentResponse.IsFreeSpins)
					{
						otherActions.Add(new FuncIntervalAction(() => _progressNode.StateMachine.SendEvent(new ParamEvent<string>("end"))));
						otherActions.Add(new EmptyIntervalAction(3000));
					}
					else
					{
						otherActions.Add(new EmptyIntervalAction());
					}
				}
				else if (progressCollectCount == 0) // move back
				{
					if (_fastSpinsProvider.IsFastSpinsEnabled)
					{
						progressActions.Add(new FuncIntervalAction(() => _progressNode.TransformModel.TimeScale = 5f));//fast spins
					}
					progressActions.Add(new FuncIntervalAction((() =>
					{
						_currentStep = 0;
						_progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
					})));
					if (_fastSpinsProvider.IsFastSpinsEnabled)
					{
						progressActions.Add(new FuncIntervalAction(() => _progressNode.TransformModel.TimeScale = 1f));//reset to normal
					}
					otherActions.Add(new EmptyIntervalAction());
				}
			}
			else
			{
				// With no Counter group the activator is disabled and the meter is reset.
				progressActions.Add(new FuncIntervalAction(() =>_progressActivatorNode.StateMachine.SendEvent(new ParamEvent<string>("dis"))));
				progressActions.Add(new FuncIntervalAction(() =>
				{
					_currentStep = 0;
					_progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
				}));
				otherActions.Add(new EmptyIntervalAction());
			}
			
			actionToPlay = new SequenceIntervalAction(progressActions);
			
			// One-shot handler: it unsubscribes itself first, so it fires only on the next
			// Accelerate entry. Outside free spins it snaps the meter to the final step and ends
			// the running progress sequence. It also ends the enter action of the active sub-state
			// of the meter's first active exclusive state, so the current animation finishes at
			// once.
			Action touch = null;
			touch = (() =>
			{
				_stateMachine.Accelerate.Entered -= touch;
				if (!_stateMachine.CurrentResponse.IsFreeSpins)
				{
					var progress = _stateMachine.CurrentResponse.SpecialSymbolGroups?
                         .FirstOrDefault(x => x.Type == "Counter")?.CollectCount;
					if (progress != null)
					{
						_progressNode.StateMachine.SendEvent(new ParamEvent<string>($"step_{progress}"));
					}

					// reset actions!
					actionToPlay.End();
					var exclusiveState = _progressNode.StateMachine.GetActiveStates().FirstOrDefault() as ExclusiveState;
					exclusiveState?.GetActiveStates().FirstOrDefault()?.EnterAction.End();
				}
			});
			_stateMachine.Accelerate.Entered += touch;
			
			// The progress animation runs first, then the tail actions.
			return new SequenceIntervalAction
			(
				actionToPlay,
				new SequenceIntervalAction(otherActions)
			);
		}
	}
}
