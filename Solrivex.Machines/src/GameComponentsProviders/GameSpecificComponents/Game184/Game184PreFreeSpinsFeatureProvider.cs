/*
 * Adds a free-spins intro step for this game: the free-spins and free-spins-recovery state enter
 * actions are each wrapped in a sequence whose first step decides, from the current spin response,
 * what to play before the existing enter action runs. At the start of a single plain free-spins
 * round it shows the overlap scene and then rewrites the regular grid cells to the respins icon.
 * During free spins, an activated respins connected-symbol group instead plays a counter animation
 * on one icon. Both choices fall back to a zero-length action, so the enter action that was
 * already there always runs afterwards.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184
{
	using Pulse;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using Pulse.Scene;
	using ReelEngine.Actions.Infra;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.NetAPI;
	using reelengine.pcl;
	using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
	using reelengine.pcl.src.GameComponentsProviders;
	using ReelsEngine.Actions.EntityActions;
	using ReelsEngine.Actions.NodeActions;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Constants;
	using Game141;
	using GameComponentsProviders.IconStopbehaviors;
	using GameComponentsProviders.WinLines;
	using ReelEngine.GameComponents;

	/// <summary>
	/// Has no public members apart from the two action builders; it takes effect through the enter
	/// actions it replaces in the constructor, so it must be built after any other provider that
	/// sets those enter actions, or that action would be lost.
	/// </summary>
	internal class Game184PreFreeSpinsFeatureProvider
	{
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly MultiSceneReelsEngineV2 _reelEngine;
		private readonly Node _root;
		private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
		private readonly IFadeReelsProvider _fadeReelsProvider;
		private readonly ServiceContainer _serviceContainer;

		public Game184PreFreeSpinsFeatureProvider(ServiceContainer container)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelEngine = (MultiSceneReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
			// Uses a plain 'as' cast, so the field is null if the registered icon provider is not
			// multi-scene.
			_iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
			_fadeReelsProvider = container.GetService<IFadeReelsProvider>();
			_serviceContainer = container;
			_root = container.GetService<ISlotGame>().GameNode;
			// The previous enter action is captured as the second step, so this provider's step is
			// added in front of it rather than replacing it.
			_gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
					new LazyAction
					(
						() =>
						{
							// Matches the first entry into the round: a Free-type round with
							// exactly one group that has no spins used yet or has just been
							// reported as Started.
							if (_gameStateMachine.CurrentResponse.IsFreeSpins 
							&& _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == FreeSpinsGroupType.Free
							&& (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount == 0 
							|| _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == FreeSpinsEvent.Started)
							&& _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 1)
							{
								// Fading is switched off before either intro animation; the
								// recovery path below leaves it unchanged.
								_fadeReelsProvider.EnableFade(false);
								return FreeSpinsOverlapAction();
							}
							else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
							{
								// Only the first group with type ConnectedSymbolActivated and the
								// Respins subtype is used; the decision is made inside the
								// LazyAction delegate, which reads the current response.
								var respinBonusGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
															.FirstOrDefault(group => group.Type == SpecialSymbolGroupType.ConnectedSymbolActivated 
															&& group.SubType == Game184SpecialSymbolGroupType.Respins);
								if(respinBonusGroup != null)
								{
									_fadeReelsProvider.EnableFade(false);
									return RespinIconAnimation(respinBonusGroup);
								}
							}
							return new EmptyIntervalAction(0);
						}),
					_gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(0));

			// Recovery repeats the round-start test so a restored session that is still at the
			// beginning of the round shows the same overlap and icon swap.
			_gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
				new LazyAction(
					() =>
					{
						if (_gameStateMachine.CurrentResponse.IsFreeSpins 
						&& _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == FreeSpinsGroupType.Free
						&& (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount == 0 
						|| _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == FreeSpinsEvent.Started)
						&& _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 1)
						{
							return FreeSpinsOverlapAction();
						}
						return new EmptyIntervalAction(0);
					}),
				_gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
		}

		public AbstractAction RespinIconAnimation(SpecialSymbolGroup respinBonusGroup)
		{
			// Animates only the icon at the first entry of PreviousPositions; an empty list would
			// make this index fail.
			return new PlayIconAnimationAction(_serviceContainer, (int)respinBonusGroup.PreviousPositions[0], StandardAnimations.CounterShow, true, false);
		}

		/// <summary>
		/// Shows the overlap node and waits for that state change, swaps the icons, then pauses for
		/// 500 before the sequence ends.
		/// </summary>
		public AbstractAction FreeSpinsOverlapAction()
		{
			var overlapNode = _root.FindById(ScenesConstants.FreeSpinsOverlapId);
			var actions = new List<AbstractAction>
			{
				new ChangeStateAndWaitDurationAction( overlapNode, FreeSpinsIntroductionStates.Show),
				new FuncIntervalAction(ChangeIcons, true),
				new EmptyIntervalAction(500)
			};
			return new SequenceAction(actions);
		}

		/// <summary>
		/// Replaces the stopped icon in each regular cell with the respins icon; reel 5 and the
		/// cells covered by partial reels are left unchanged.
		/// </summary>
		private void ChangeIcons()
		{
			for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
			{
				if(reel == 5)
				{
					continue;
				}
				for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
				{
					// Skips cells on this reel where a partial reel is placed, so the partial
					// reel's own icons are not overwritten.
					if (Game184ReelsConfig.PartialReelsByPlacementReel.TryGetValue(reel, out List<Game184ReelsConfig.PartialReel> partialReels)
						&& partialReels.Any(partialReel => partialReel.Lines.Contains(line)))
					{
						continue;
					}
					// Skips cells that belong to this reel's own partial-reel definition.
					if (Game184ReelsConfig.PartialReelsByReel.TryGetValue(reel, out Game184ReelsConfig.PartialReel reelPartial)
						&& reelPartial.Lines.Contains(line))
					{
						continue;
					}
					// Only the first stopped entity in the cell is replaced; a cell with no entity
					// passes null to the helper.
					var entity = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();

					Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, Game184IconsId.Respins);
				}
			}
		}
	}
}
