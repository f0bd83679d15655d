/*
 * Plays anticipation animations on qualifying icons as each reel changes direction, and holds the
 * game's stopping states until those animations end. CreateSubscriptions wraps the Stopping and
 * ImmediatelyStop enter actions with a wait on AnimationCounter, then hooks ReelDirectionChanged.
 * The handler filters each visible cell through the skip list, the configured icon set and
 * IsWinPossible. For each cell that passes, it starts an animation, notifies the multiplier panel
 * and raises the counter, which each animation's Done handler lowers again.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors
{
	using System.Linq;
	using System.Collections.Generic;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using ReelEngine.Actions;
	using ReelEngine.DefaultGame.GameComponentsProviders;
	using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135;

	public class Game138SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
	{
		protected readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;

		protected readonly ReelEngine.GameComponentsProviders.IIconsNodeProvider _iconNodeProvider;

		protected ReelEngine.GameConfig.IAnticipationConfig _anticipationConfig;

		/// <summary>
		/// Positions as returned by GetPosition whose icons are never animated; null skips nothing.
		/// </summary>
		protected List<int> _skipPositions;
		
		private Game138MultiplierPanelController _multiplierController;

		/// <summary>
		/// Animations started but not yet done; both stopping states block until this is zero.
		/// </summary>
		public int AnimationCounter = 0;

		public Game138SingleSceneIconStopBehaviourProvider(Pulse.ServiceContainer container, List<int> skipPositions = null) : base(container)
		{
			_reelsEngine = Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine;
			_iconNodeProvider = container.GetService<ReelEngine.GameComponentsProviders.IIconsNodeProvider>();
			_multiplierController = container.GetService<Game138MultiplierPanelController>();
			var config = container.GetService<ReelEngine.GameComponentsProviders.IGameConfigProvider>().GameConfig;
			_anticipationConfig = config.AnticipationConfig;
			_skipPositions = skipPositions;

			CreateSubscriptions();
		}

		protected virtual void CreateSubscriptions()
		{
			// Reels that already animated an icon this spin, shared by the handler and the
			// Stopping clear step.
			var reelWithStb = new List<int>(); 
			
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(
				_gameStateMachine.Stopping.EnterAction,
				new ConditionAction(() => AnimationCounter == 0));

			// Appended after the wait above, so the list is emptied only after all animations have
			// finished.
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

					if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][visiblePos]))
					{
						if (IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][visiblePos], reel))  
						{
							// Takes the stopped entity on that cell whose drawable index equals
							// the response symbol; a cell without one is skipped.
							var entity = _reelsEngine.GetReelStopedEntities(reel, visiblePos, false).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][visiblePos]);
							
							if (entity == null) continue;

							var exAnim = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
							
							string state = "anticipation";
							// The first qualifying icon on a reel plays anticipation and records
							// the reel; a later one on the same reel plays anticipation2 if the
							// node defines that state, otherwise the reel is added again and
							// anticipation repeats.
							if (reelWithStb.Count != 0)
							{
								if (reelWithStb.Contains(reel) && exAnim)
									state = "anticipation2";
								else
									reelWithStb.Add(reel);
							}
							else
								reelWithStb.Add(reel);
							
							_reelsEngine.StartAnimation(entity, state);
							// Runs once per animated icon, so a reel with two such icons notifies
							// the controller twice.
							_multiplierController.OnReelStopped(reel);

							System.Action doneAction = null;

							// Self-removing handler that runs once when the state's enter action
							// finishes, releasing the counter and stopping the animation.
							doneAction = () =>
							{
								AnimationCounter--;
								_reelsEngine.StopAnimation(entity, state);
								entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
							};
							entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;

							AnimationCounter++;
						}
					}
				}
			};
		}


		/// <summary>
		/// Counts earlier reels showing the symbol (one per reel, not per icon) and configured
		/// stop-behaviour reels at or after this one, and returns true if those reels can still
		/// cover the minimum. Example: minimum 3, symbol on reels 0 and 1, reel 2, configured
		/// {0,2,4}: symbolCount 2, reelsCount 2, 3 - 2 = 1 &lt;= 2, so true. Callers pass only
		/// icons in StopBehaviorIcons, so the index lookup succeeds.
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

			int reelsCount = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

			return reelsCount >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] || (_anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - symbolCount) <= reelsCount;
		}
	}
}
