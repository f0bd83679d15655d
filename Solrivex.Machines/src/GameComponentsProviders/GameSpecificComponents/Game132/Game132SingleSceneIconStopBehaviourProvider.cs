/*
 * Plays per-icon anticipation animations as reels stop and holds the stop phase until those
 * animations finish. The constructor resolves the reels engine, icon providers and anticipation
 * config, then wires everything in CreateSubscriptions. Each EntityDirectionChanged event on a
 * cell of the 5×3 grid whose symbol id is 22–31 is checked with IsFsWinPossible or
 * IsBaseGameWinPossible; a hit starts an animation on the icon landing there and raises
 * AnimationCounter. The Stopping and ImmediatelyStop enter actions are extended with a
 * ConditionAction on that counter being zero. The shared list of reels that already animated is
 * cleared afterwards in Stopping.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game132
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game132SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
	{
		protected readonly ReelsEngine _reelsEngine;
		protected readonly IIconsNodeProvider _iconNodeProvider;
		protected IAnticipationConfig _anticipationConfig;
		private IMultiSceneIconResourceProvider _iconResourceProvider;
		private ServiceContainer _container;

		/// <summary>
		/// Raised when an anticipation animation starts and lowered when that animation state's
		/// enter action reports Done, so zero means no anticipation animation is still running.
		/// </summary>
		public int AnimationCounter = 0;

		public Game132SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
		{
			_container = container;
			_reelsEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelsEngine;
			_iconNodeProvider = container.GetService<IIconsNodeProvider>();
			_anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
			_iconResourceProvider = Container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

			CreateSubscriptions();
		}
		protected void CreateSubscriptions()
		{
			// Captured by both the event handler and the Stopping clear action; it records which
			// reels already played an anticipation animation in the current spin.
			var reelWithStb = new List<int>();
			Index drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");

			_gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, 
				new ConditionAction(() => AnimationCounter == 0));

			_gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction,
				new ConditionAction(() => AnimationCounter == 0));

			// Appended after the counter condition, so the list is cleared only after the original
			// enter action and the ConditionAction step.
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
				new FuncIntervalAction(reelWithStb.Clear, true));

			_reelsEngine.EntityDirectionChanged += (int reel, int line) =>
			{
				// Only cells in reels 0–4 and rows 0–2 with a current response are handled; every
				// other event is ignored.
				if (!(reel >= 0 && reel <= 4 && line >= 0 && line < 3) || _gameStateMachine.CurrentResponse == null)
					return;

				int position = _reelsEngine.GetPosition(reel, line);
				int symbolId = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
				bool isWinPossible;

				switch (symbolId)
				{
					case 22:
					case 23:
					case 24:
					case 25:
					case 26:
					case 27:
					case 28:
					case 29:
					case 30:
					case 31:
						// Free spins use the free-spin rule and the base game uses the full-reel
						// rule; other symbol ids never animate.
						isWinPossible = (_gameStateMachine.CurrentResponse.IsFreeSpins &&
										 IsFsWinPossible(symbolId, reel)) ||
										(!_gameStateMachine.CurrentResponse.IsFreeSpins && IsBaseGameWinPossible(symbolId, reel));
						break;
					default:
						isWinPossible = false;
						break;
				}

				if (isWinPossible)
				{
					var entity = _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position).FirstOrDefault();

					if (entity == null) return;

					// In a free spin named "freeRespin" the entity's SingleSpinningIndex component
					// is set to false before it animates.
					if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin")
						entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);

					string state = "anticipation";

					// The first hit on a reel plays "anticipation" and records the reel, and later
					// hits on the same reel play "anticipation2"; e.g. if rows 0 and 1 of reel 2
					// both qualify, row 0 adds reel 2 and row 1 finds it.
					if (reelWithStb.Count != 0)
					{
						if (reelWithStb.Contains(reel))
							state = "anticipation2";
						else
							reelWithStb.Add(reel);
					}
					else
						reelWithStb.Add(reel);

					_reelsEngine.StartAnimation(entity, state);

					// Declared before assignment so the handler can remove itself from the Done
					// event by reference after it runs once.
					System.Action doneAction = null;
					doneAction = () =>
					{
						AnimationCounter--;
						_reelsEngine.StopAnimation(entity, state);
						entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
														 .FindStateById(state).EnterAction.Done -= doneAction;
					};

					entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
														   .FindStateById(state).EnterAction.Done += doneAction;
					AnimationCounter++;
				}
			};
		}

		/// <summary>
		/// Counts occurrences of the symbol on reels before this one; reels 0–3 always pass, and
		/// reel 4 passes only if the symbol appeared earlier, e.g. symbol 25 on reel 4 with no 25
		/// on reels 0–3 gives false.
		/// </summary>
		protected bool IsFsWinPossible(int symbolId, int reel)
		{
			ReelEngine.NetAPI.ISpinResponse response = _gameStateMachine.CurrentResponse;
			int count = 0;

			for (int i = 0; i < reel; i++)
				for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
					if (response.ViewReels[i][j] == symbolId)
						count ++;

			if (reel == 4 && count != 0)
				return true;
			else if (reel == 4)
				return false;
			else
				return true;
		}

        /// <summary>
        /// A reel counts only when rows 0–2 all hold the symbol. Exactly two such reels before this
        /// one return true at once, e.g. reels 0 and 2 full of 24 pass on reel 3 even if reel 3 is
        /// not full. Otherwise reels 0–3 need the current reel full, and reel 4 additionally needs
        /// AdditionalData to be an InternalMultiSpinGroup with non-empty Groups.
        /// </summary>
        protected bool IsBaseGameWinPossible(int symbolId, int reel)
        {
			ReelEngine.NetAPI.ISpinResponse response = _gameStateMachine.CurrentResponse;
			bool firstReelW = false;
			bool lastReelW = false;
			int count = 0;
			ReelEngine.NetAPI.InternalMultiSpinGroup addData = response.AdditionalData as ReelEngine.NetAPI.InternalMultiSpinGroup;

			for (int i = 0; i < reel; i ++)
				if (response.ViewReels[i][0] == symbolId && response.ViewReels[i][1] == symbolId && response.ViewReels[i][2] == symbolId)
                {
					firstReelW = true;
					count ++;
				}
			if (response.ViewReels[reel][0] == symbolId && response.ViewReels[reel][1] == symbolId && response.ViewReels[reel][2] == symbolId)
				lastReelW = true;

			if (count == 2)
				return true;

			switch (reel)
            {
				case 0:
				case 1:
				case 2:
					if (lastReelW)
						return true;
					break;
				case 3:
					if (lastReelW)
						return true;
					break;
				case 4:
					if (addData != null && addData.Groups != null && addData.Groups.Count != 0 && lastReelW)
						return true;
					break;
			}
			return false;
        }
	}
}
