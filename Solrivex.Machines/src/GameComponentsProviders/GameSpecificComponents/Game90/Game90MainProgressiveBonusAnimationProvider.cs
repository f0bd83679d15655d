/*
 * Builds the progressive-bonus animation for symbols from the main reels and from modules "6" and
 * "7", and lets the player skip it. ProgressiveBonusSymbols collects the marker's special symbol
 * groups and tags each one with its module id. ProgressiveAction turns each group into a flight
 * run by that module's actions provider. It splits the flights into a first group and a deferred
 * group, with a holder-switch step between them. The three stored steps and the list of providers
 * are shared with Break, which ends them and clears the animations. Two state-machine handlers
 * prepare the start of free spins.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
	public class Game90MainProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
	{
		public Node RootNode { get; }
		public Node FsSwitcher { get; }
		/// <summary>
		/// Distinct actions providers used by the latest ProgressiveAction; cleared when it starts
		/// and read by Break to stop animations on each one.
		/// </summary>
		private List<IProgressiveBonusActionsProvider> _processedProviders;

		/// <summary>
		/// First flight group, holder-switch step and deferred group, kept so Break can end them
		/// one by one; _nextModuleAction is null when nothing was deferred.
		/// </summary>
		private ParallelIntervalAction _moduleAction;
		private FuncIntervalAction _updateContextAction;
		private ParallelIntervalAction _nextModuleAction;

		public Game90MainProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount,
			bool resetWhenCollectingComplete, int minimalDuration = 0)
			: base(container, marker, maxCollectCount, resetWhenCollectingComplete, minimalDuration)
		{
			RootNode = container.GetService<ISlotGame>().GameNode;
			FsSwitcher = RootNode.FindById("fs_switcher");
			_processedProviders = new List<IProgressiveBonusActionsProvider>();

			// When a free-spins round starts, adds a ModuleIsOpen group with SymbolId 6 to the
			// response, which a module action checker compares with its first free-spin parameter.
			_gameStateMachine.WaitRequest.Exited += () =>
			{
				if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
				    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
				    {
					 _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(
						 new SpecialSymbolGroup
						 {
							 Type = "ModuleIsOpen",
							 SymbolId = 6
						 });
				    }
			};

			var mainActionsProvider = Container.GetService<IProgressiveBonusActionsProvider>();
			var dataProvider = Container.GetService<IProgressiveDestinationDataProvider>();
			// At free-spins start the target holder is reset to 1 and pushed to the main actions
			// provider before any flight of that round is built.
			_gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
		{
				if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
				    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
				    {
					dataProvider.TargetNumberOfHolderId = 1;
					(mainActionsProvider as Game90ProgressiveBonusActionsProvider).UpdateContext(dataProvider.TargetNumberOfHolderId);
				}
			};
		}

		protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
		{
			var symbols = ProgressiveBonusSymbols(response, marker);

			// With no matching symbols a zero-length action is returned instead of null, so the
			// caller still gets an action to run.
			if (symbols != null && symbols.Any())
			{
				var index = 0;
				_processedProviders.Clear();
				var actions = new List<AbstractIntervalAction>();

				var gameMachineActions = new List<AbstractAction>();

				var iconActions = new List<AbstractIntervalAction>();

				foreach (var symbol in symbols)
				{

					// 1-based position of this symbol in the list, compared below with the left
					// symbol count.
					index++;

					// The symbol needs a SymbolId and at least one non-empty position, since First
					// throws when nothing matches.
					var symbolNumber = symbol.Positions.First(x => x.HasValue && symbol.SymbolId.HasValue);

					var actionsProvider = Container.GetService<IProgressiveBonusActionsProvider>();

					var gameInstance = Container.GetService<ISlotGame>() as BaseModularSlotGame;
					// Picks the module whose GameId equals the symbol's first affected module, as
					// tagged by ProgressiveBonusSymbols; when no module matches, the container's
					// provider is used.
					var module =
						gameInstance?.Modules.FirstOrDefault(f => f.ModuleParams.GameId == symbol.AffectedModules.First());

					if (module != null)
						actionsProvider = module.GetComponent<IProgressiveBonusActionsProvider>();

					// Each provider is kept once, so Break stops a shared provider only once.
					if (!_processedProviders.Contains(actionsProvider))
					{
						_processedProviders.Add(actionsProvider);
					}

					int localIndex = index;

					var progressiveDestinationDataProvider = Container.GetService<IProgressiveDestinationDataProvider>();

					var localActionsProvider = actionsProvider;

					bool isAnyModuleWasOpen = progressiveDestinationDataProvider.IsAnyModuleWasOpen();

					// Placed at the head of each flight's sequence so ChangeDestinationHolder runs
					// before that flight's moving and progressive scenes.
					var changeDestinationAction = new FuncIntervalAction(() =>
					{
						(localActionsProvider as Game90ProgressiveBonusActionsProvider).ChangeDestinationHolder();
					}, doActionOnEnd: true);

					if (isAnyModuleWasOpen)
					{
						var leftSymbols = progressiveDestinationDataProvider.GetLeftSymbolCount();

						// Once a module was open, only the first leftSymbols symbols fly in the
						// first group and the rest wait until after the holder switch. For
						// example, with leftSymbols 2 and three symbols, symbols 1 and 2 go to
						// actions and symbol 3 goes to iconActions.
						if (localIndex > leftSymbols)
						{
							// The icon animation runs alongside the holder change, moving scene
							// and progressive scene, which run in order; the empty action keeps
							// the flight at least _minimalDuration long.
							iconActions.Add(new ParallelIntervalAction(new[]
							{
								actionsProvider.IconAnimationAction(symbolNumber.Value) as AbstractIntervalAction,
								new SequenceIntervalAction(
									changeDestinationAction,
									actionsProvider.MovingSceneAction(symbolNumber.Value) as AbstractIntervalAction,
									actionsProvider.ProgressiveSceneAction(symbol.SymbolId.GetValueOrDefault(), 0) as
										AbstractIntervalAction
								),
								new EmptyIntervalAction(_minimalDuration)
							}));
						}
						else
						{
							actions.Add(new ParallelIntervalAction(new[]
							{
								actionsProvider.IconAnimationAction(symbolNumber.Value) as AbstractIntervalAction,
								new SequenceIntervalAction(
								    changeDestinationAction,
									actionsProvider.MovingSceneAction(symbolNumber.Value) as AbstractIntervalAction,
									actionsProvider.ProgressiveSceneAction(symbol.SymbolId.GetValueOrDefault(), 0) as
										AbstractIntervalAction
								),
								new EmptyIntervalAction(_minimalDuration)
							}));
						}
						
					}
					else
					{
						// With no module open, every symbol goes to the first group and
						// iconActions stays empty.
						actions.Add(new ParallelIntervalAction(new[]
						{
							actionsProvider.IconAnimationAction(symbolNumber.Value) as AbstractIntervalAction,
							new SequenceIntervalAction(
							    changeDestinationAction,
								actionsProvider.MovingSceneAction(symbolNumber.Value) as AbstractIntervalAction,
								actionsProvider.ProgressiveSceneAction(symbol.SymbolId.GetValueOrDefault(), 0) as
									AbstractIntervalAction
							),
							new EmptyIntervalAction(_minimalDuration)
						}));
					}


				}

	
				// Runs between the two groups. It advances the target holder, caps it at 2, pushes
				// it to the main provider and to modules 0 and 1, then sends round_1 to
				// fs_switcher. For example, a target of 3 is stored as 2. The game must have at
				// least two modules.
				var updateContextAction = new FuncIntervalAction(() =>
				{
					var dataProvider = Container.GetService<IProgressiveDestinationDataProvider>();
					bool isAnyModuleWasOpen = dataProvider.IsAnyModuleWasOpen();
					if (isAnyModuleWasOpen)
					{

						dataProvider.UpdateTargetDestination();
						
						if (dataProvider.TargetNumberOfHolderId > 2)
						{
							dataProvider.TargetNumberOfHolderId = 2;
						}
								
						
						var mainActionsProvider = Container.GetService<IProgressiveBonusActionsProvider>();
						(mainActionsProvider as Game90ProgressiveBonusActionsProvider).UpdateContext(dataProvider.TargetNumberOfHolderId);
						
						var gameInstance = Container.GetService<ISlotGame>() as BaseModularSlotGame;
						var module0 = gameInstance.Modules[0].GetComponent<IProgressiveBonusActionsProvider>();
						(module0 as Game90ProgressiveBonusActionsProvider).UpdateContext(dataProvider.TargetNumberOfHolderId);
						var module1 = gameInstance.Modules[1].GetComponent<IProgressiveBonusActionsProvider>();
						(module1 as Game90ProgressiveBonusActionsProvider).UpdateContext(dataProvider.TargetNumberOfHolderId);


						FsSwitcher.StateMachine.SendEvent(new ParamEvent<string>("round_1"));
					}
				}, true);
			
				_moduleAction = new ParallelIntervalAction(actions);
				_updateContextAction = updateContextAction;
				_nextModuleAction = new ParallelIntervalAction(iconActions);
			
				// Both groups and the switch step run strictly in order; an empty deferred group
				// still takes its place in the sequence.
				gameMachineActions.Add(new SequenceAction(
					_moduleAction,
					updateContextAction,
					_nextModuleAction));
				
				// Clearing the field leaves the built sequence unchanged, but makes Break end the
				// whole progressive action instead of the separate steps.
				if (iconActions.Count == 0)
				{
				    _nextModuleAction = null;
				}
			
			   
				
				return new SequenceAction(gameMachineActions);
			}

			return new EmptyIntervalAction(0);
		}

		protected IEnumerable<SpecialSymbolGroup> ProgressiveBonusSymbols(ISpinResponse response, string marker)
		{
			var neededGroups = new List<SpecialSymbolGroup>();
			
			var modularResponse = response as ModularSpinResponse;
			var mainSymbols = modularResponse?.SpecialSymbolGroups?.Where(x => x.Type == marker)?.ToList();

			// A response with exactly three module reel states yields no progressive symbols.
			if (modularResponse?.ModuleReelStates.Count == 3)
			{
				return neededGroups;
			}
			
			if (mainSymbols != null)
				neededGroups.AddRange(mainSymbols);

			// Main-reel groups are tagged "0" before module groups are added, so the module groups
			// keep their own ids.
			FillAffectedModule(neededGroups, "0");


			ReelState state = null;
			ReelState state1 = null;
			// TryGetValue leaves the state null when a module is absent, and the null checks below
			// then skip it.
			modularResponse?.ModuleReelStates.TryGetValue("6", out state);
			modularResponse?.ModuleReelStates.TryGetValue("7", out state1);

			var reelState = state?.SpecialSymbolGroups?.Where(x => x.Type == marker)?.ToList();
			var reelState1 = state1?.SpecialSymbolGroups?.Where(x => x.Type == marker)?.ToList();

			if (reelState != null)
				neededGroups.AddRange(FillAffectedModule(reelState, "6"));

			if (reelState1 != null)
				neededGroups.AddRange(FillAffectedModule(reelState1, "7"));

			return neededGroups;
		}

		private static IEnumerable<SpecialSymbolGroup> FillAffectedModule(
			IEnumerable<SpecialSymbolGroup> collectSymbolsGroups, string moduleId)
		{
            // Overwrites AffectedModules on each group and returns the same sequence, so a list
            // passed in carries the tags afterwards.
            collectSymbolsGroups.DoForEach(x => { x.AffectedModules = new List<string> { moduleId }; });

			return collectSymbolsGroups;
		}

		public override void Break()
		{
			
			// A skip only applies after the reels have stopped, while the animation is still
			// running, and once per animation.
			if (_gameEngine.IsSlotStoped && !_isCanceled && !_progressiveAction.IsDone)
			{
				
				if(_moduleAction!=null&&_nextModuleAction!=null)
				{
					// When symbols were deferred, both flight groups are ended separately, and the
					// holder-switch step is ended between them. Ending only the first leaves
					// the holder-switch and deferred steps to the sequence.
					_moduleAction.End();
					_updateContextAction.End();
					_nextModuleAction.End();
					
					_moduleAction = null;
					_nextModuleAction = null;
				}
				else
				{
					_progressiveAction.End();					
				}
				
				
				// Clears the remaining animations and moving scenes on every provider that took
				// part, including those whose steps were just ended.
				foreach (var processedProvider in _processedProviders)
				{
					processedProvider.StopAllAnimations(_marker);
					processedProvider.HideMovingScene();
				}
				
				
				// Setting _isCanceled makes any later Break call do nothing, so the skip is
				// reported to analytics once.
				_isCanceled = true;
				Container.GetService<SlotAnalytics>().Track("ProgressiveBonusAnimationSkip", 1);



			}
		}
		
		/// <summary>
		/// Performs the same holder update as the step built in ProgressiveAction: it caps the
		/// target at 2 and needs at least two modules.
		/// </summary>
		private void updateContext()
		{
			var dataProvider = Container.GetService<IProgressiveDestinationDataProvider>();
			bool isAnyModuleWasOpen = dataProvider.IsAnyModuleWasOpen();
			if (isAnyModuleWasOpen)
			{

				dataProvider.UpdateTargetDestination();
						
				if (dataProvider.TargetNumberOfHolderId > 2)
				{
					dataProvider.TargetNumberOfHolderId = 2;
				}
                                

				var mainActionsProvider = Container.GetService<IProgressiveBonusActionsProvider>();
				(mainActionsProvider as Game90ProgressiveBonusActionsProvider).UpdateContext(dataProvider.TargetNumberOfHolderId);
						
				var gameInstance = Container.GetService<ISlotGame>() as BaseModularSlotGame;
				var module0 = gameInstance.Modules[0].GetComponent<IProgressiveBonusActionsProvider>();
				(module0 as Game90ProgressiveBonusActionsProvider).UpdateContext(dataProvider.TargetNumberOfHolderId);
				var module1 = gameInstance.Modules[1].GetComponent<IProgressiveBonusActionsProvider>();
				(module1 as Game90ProgressiveBonusActionsProvider).UpdateContext(dataProvider.TargetNumberOfHolderId);


				FsSwitcher.StateMachine.SendEvent(new ParamEvent<string>("round_1"));
			}
		}
	}
}
