/*
 * Plays stop-behaviour animations on icons as they land and makes reel stopping wait for them.
 * CreateSubscriptions appends to the Stopping and ImmediatelyStop enter actions a wait until
 * AnimationCounter reaches zero, and Stopping then clears the per-spin list of reels that already
 * showed an animation. A direction-change handler picks a landed stop-behaviour icon that can
 * still win. It plays "anticipation", or "anticipation2" on a repeat hit, and raises the counter.
 * The completion handler lowers the counter and may keep the animation running while scatters
 * remain in play. IsWinPossibleByReels requires a scatter on reel 0 and counts earlier reels
 * holding correlated symbols.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions;
using ReelEngine.GameConfig;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Debug = System.Diagnostics.Debug;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game193
{
	public class Game193SingleSceneIconStopBehaviourWithFSSupportProvider:SingleSceneIconStopBehaviourWithFSSupportProvider
	{
		public Game193SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false)
		:base(container,skipPositions,disableSingleSpinningDuringStb)
		{

		}

		protected override void CreateSubscriptions()
		{
			// Captured by both the handler and the Stopping action, so it lives across events for
			// a spin and is emptied only after stop animations finish.
			var reelWithStb = new List<int>();

			_gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, 
				new ConditionAction(() => AnimationCounter == 0));

			// Runs after the counter wait, so the list is cleared only once all animations on the
			// stop path are done.
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
				new FuncIntervalAction(() => reelWithStb.Clear()));

			_gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, 
				new ConditionAction(() => AnimationCounter == 0));

			_reelsEngine.EntityDirectionChanged += (reel, line) =>
				{
					
					// Ignores events whose reel or line falls outside the configured grid.
					if (reel >= 0 && reel <= _reelsEngine.ReelConfig.ReelCount - 1
					                                              && line >= 0 && line <= _reelsEngine.ReelConfig.LineCount - 1)
					{
						if (_gameStateMachine.CurrentResponse == null)
							return;

						IAnticipationConfig anticipationConfig = GetAnticipationConfig();
						var positionIndex = _reelsEngine.GetPosition(reel, line);
						if (_skipPositions != null && _skipPositions.Contains(positionIndex))
							return;

						if (anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) 
						    && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line],reel, line))
						{
							// Picks the stopped entity whose drawable index matches the symbol the
							// response placed at this cell; without one nothing plays.
							var entity =
								_reelsEngine.GetReelStopedEntities(reel, line)
													.FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
										_gameStateMachine.CurrentResponse.ViewReels[reel][line]);

							if(entity == null)
								return;


						    bool needRollBack = false;
						    if (_disableSingleSpinningDuringStb)
						    {
						        // When single spinning is disabled during stop behaviour, the
						        // entity's single-spinning flag is cleared before the animation
						        // starts.
						        if (entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
						        {
						            needRollBack = true;
						            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                                }
						    }

						    var twoStepStbSupport =
						        entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(
						            "anticipation2") != null;


							// First hit on a reel plays "anticipation" and records the reel; a
							// later hit on a recorded reel plays "anticipation2" if the icon
							// defines it. For example, a landing on reel 2 records [2], and the
							// next landing there switches states.
							string state = "anticipation";
						    if (reelWithStb.Count > 0)
						    {
						        if(reelWithStb.Contains(reel)&twoStepStbSupport)
                                {state = "anticipation2"; }
						        else
						        {
                                    reelWithStb.Add(reel);
                                }
						    }
						    else
						    {
						        reelWithStb.Add(reel);
						    }

							_reelsEngine.StartAnimation(entity,state);

						    // Declared before assignment so the handler can unsubscribe itself
						    // from the state's Done event.
						    Action doneAction = null;
							doneAction = () =>
								{
									AnimationCounter--;
									entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
								    // The counter drops first, so stopping can proceed. The
								    // animation is left running when reel 0 and any of reels 1 to
								    // 4 show a scatter and this reel is neither 0 nor 5.
								    if (_gameStateMachine.CurrentResponse.ViewReels[0].Any(i=>Game193Constants.ScatterIds.Contains(i))
								        &&(_gameStateMachine.CurrentResponse.ViewReels[1].Any(i => Game193Constants.ScatterIds.Contains(i))
                                        || _gameStateMachine.CurrentResponse.ViewReels[2].Any(i => Game193Constants.ScatterIds.Contains(i)) 
                                        || _gameStateMachine.CurrentResponse.ViewReels[3].Any(i => Game193Constants.ScatterIds.Contains(i))
                                        || _gameStateMachine.CurrentResponse.ViewReels[4].Any(i => Game193Constants.ScatterIds.Contains(i)))
                                        && reel != 5 && reel != 0)
								    {
								        return;
								    }
                                    _reelsEngine.StopAnimation(entity, state);
							};

							entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;

							// Counted after subscribing; the stop states wait until every started
							// animation has reported Done.
							AnimationCounter++;
						}
					}
				};
		}

		/// <summary>
		/// Example: min 3, stop-behaviour reels {0..5}, reel 4 and one earlier reel holding a
		/// correlated symbol gives 2 remaining reels; 2 &gt;= 3 fails but 3 - 1 = 2 &lt;= 2
		/// succeeds. Reel 0 is always possible.
		/// </summary>
		protected override bool IsWinPossibleByReels(int symbolId, int reel)
		{
            if (reel == 0)
                return true;

            List<int> correlateLogicSymbols = new List<int>();
            var currentResponse = _gameStateMachine.CurrentResponse;
			ReelEngine.NetAPI.ISpinResponse spinResponse = currentResponse;
            if (!spinResponse.ViewReels[0].Any(i => Game193Constants.ScatterIds.Contains(i)))
                return false;
			IAnticipationConfig anticipationConfig = GetAnticipationConfig();
		    correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);
		    int matchCouner = 0;

            // Each earlier reel counts once, however many correlated symbols it holds.
            for (int i = 0; i < reel; i++)
            {
                if (spinResponse.ViewReels[i].Any(viewReelSymbol =>
                        correlateLogicSymbols.Contains(viewReelSymbol)))
                {
                    matchCouner++;
                }
            }

            var reelCountIncludingSymbol = anticipationConfig.StopBehaviorReels[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r>=reel);
			return reelCountIncludingSymbol >= anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]||
			       anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - matchCouner <= reelCountIncludingSymbol;
		}
	}
}
