/*
 * Plays anticipation animations on icons as each reel changes direction, and holds the game's
 * stopping states until they end. CreateSubscriptions makes Stopping and ImmediatelyStop wait for
 * AnimationCounter to reach zero, and Stopping then clears the per-spin reel list. A cell animates
 * if its symbol is a configured stop-behaviour icon that IsWinPossible accepts, or if it lies in
 * the response's Activated group. While fast spins are off, each animation on a later reel also
 * plays win_2 on the same row of reel 0. IsWinPossible lowers the minimum for symbol 3 during free
 * spins.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors
{
	using System.Linq;
	using System.Collections.Generic;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using ReelEngine.Actions;
	using ReelEngine.DefaultGame.GameComponentsProviders;

	public class Game146SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
	{
		protected readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;

		protected readonly ReelEngine.GameComponentsProviders.IIconsNodeProvider _iconNodeProvider;

		protected ReelEngine.GameConfig.IAnticipationConfig _anticipationConfig;
		
		protected List<int> _skipPositions;
		
		/// <summary>
		/// Two during free spins, otherwise the config's anticipation minimum.
		/// </summary>
		private int MinIconsForWin
		{
			get
			{
				if (_gameStateMachine.CurrentResponse.IsFreeSpins)
				{
					return 2;
				}
				return _anticipationConfig.MinIconsForAnticipation;
			}
		}

		private Solrivex.Machines.Slots.Common.Footer.Controllers.FastSpinsController _fastSpinsController;

		/// <summary>
		/// Resolved from the container on first use and cached in the field.
		/// </summary>
		private Solrivex.Machines.Slots.Common.Footer.Controllers.FastSpinsController FastSpinsController
		{
			get
			{
				if (_fastSpinsController == null)
				{
					_fastSpinsController = Container.GetService<Solrivex.Machines.Slots.Common.Footer.Controllers.FastSpinsController>();
				}
				return _fastSpinsController;
			}
		}

		public int AnimationCounter = 0;

		public Game146SingleSceneIconStopBehaviourProvider(Pulse.ServiceContainer container, List<int> skipPositions = null) : base(container)
		{
			_reelsEngine = Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine;
			_iconNodeProvider = container.GetService<ReelEngine.GameComponentsProviders.IIconsNodeProvider>();
			var config = container.GetService<ReelEngine.GameComponentsProviders.IGameConfigProvider>().GameConfig;
			_anticipationConfig = config.AnticipationConfig;
			// Created here so SetSkipPossitions can fill it; the caller's items are copied in, not
			// kept by reference.
			_skipPositions = new List<int>();
			SetSkipPossitions(skipPositions);

			CreateSubscriptions();
		}

		/// <summary>
		/// Replaces the whole skip set; null leaves it empty.
		/// </summary>
		public void SetSkipPossitions(IEnumerable<int> skipPossitions)
		{
			_skipPositions.Clear();
			if(skipPossitions != null)
			{
				_skipPositions.AddRange(skipPossitions);
			}
		}
		
		protected virtual void CreateSubscriptions()
		{
			// Reels that already animated an icon this spin, shared with the Stopping clear step.
			var reelWithStb = new List<int>(); 
			
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(
				_gameStateMachine.Stopping.EnterAction,
				new ConditionAction(() => AnimationCounter == 0));

			// Appended after the wait, so clearing happens only once every animation is done.
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(
				_gameStateMachine.Stopping.EnterAction,
				new FuncIntervalAction(() => reelWithStb.Clear(), true));

			_gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
				_gameStateMachine.ImmediatelyStop.EnterAction,
				new ConditionAction(() => AnimationCounter == 0));

			_reelsEngine.ReelDirectionChanged += reel =>
			{
				for (var visiblePos = 0; visiblePos < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; visiblePos++)
				{
					var clearPos = _reelsEngine.GetPosition(reel, visiblePos);
					if (_skipPositions != null && _skipPositions.Contains(clearPos))
					{
						continue;
					}

					// The first Activated group, if present, marks cells that animate even when
					// the symbol check fails.
					var winSpecialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activated") ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Activated") : null;

					if ((_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][visiblePos]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][visiblePos], reel)) || (winSpecialSymbolGroup != null &&  winSpecialSymbolGroup.Positions.Contains(clearPos)))
					{
						//for win show anticipation
						var entity = _reelsEngine.GetReelStopedEntities(reel, visiblePos, false).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][visiblePos]);
						
						//for win play win animation
						var activatorEntity = reel > 0 && !FastSpinsController.IsFastSpinsEnable ? _reelsEngine.GetReelStopedEntities(0, visiblePos, false).FirstOrDefault() : null;
						
						if (entity == null) continue;

						var exAnim = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
						
						string state = "anticipation";
						
						// A first icon on a reel plays anticipation and records the reel; a later
						// one there plays anticipation2 if the node defines it, else anticipation
						// again.
						if (reelWithStb.Count != 0)
						{
							if (reelWithStb.Contains(reel) && exAnim)
								state = "anticipation2";
							else
								reelWithStb.Add(reel);
						}
						else
							reelWithStb.Add(reel);
								
						_reelsEngine.StartAnimation(entity, state );
						// The reel 0 entity is present only for later reels with fast spins off;
						// it plays win_2 alongside the icon and stops with it.
						if(activatorEntity != null)
						{
							_reelsEngine.StartAnimation(activatorEntity, "win_2");
						}
						
						System.Action doneAction = null;

						// Self-removing handler that runs once when the state's enter action
						// completes, stopping both animations and lowering the counter.
						doneAction = () =>
						{
							AnimationCounter--;
							_reelsEngine.StopAnimation(entity, state);
							if(activatorEntity != null)
							{
								_reelsEngine.StopAnimation(activatorEntity, "win_2");
							}
							entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
						};

						entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;

						AnimationCounter++;
					}
				}
			};
		}

		/// <summary>
		/// Counts earlier reels that show the symbol and configured reels at or after this one,
		/// then checks whether they can still reach the minimum. Example: symbol 3 in free spins
		/// (minimum 2), seen on reel 0, current reel 3, configured {0,2,4}: symbolCount 1,
		/// reelsCount 1, 2 - 1 = 1 &lt;= 1, so true.
		/// </summary>
		protected virtual bool IsWinPossible(int symbolId, int reel)
		{
			var response = _gameStateMachine.CurrentResponse;
			int symbolCount = 0;
			for (int i = 0; i < reel; i++)
			{
				if (response.ViewReels[i].Contains(symbolId))
				{
					symbolCount++;
				}
			}

			int minIcons = _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];

			// Symbol 3 needs only two icons during free spins, whatever the config says.
			if (symbolId == 3 && _gameStateMachine.CurrentResponse.IsFreeSpins)
			{
				minIcons = 2;
			}
			
			int reelsCount = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

			return reelsCount >= minIcons || (minIcons - symbolCount) <= reelsCount;
		}
	}
}
