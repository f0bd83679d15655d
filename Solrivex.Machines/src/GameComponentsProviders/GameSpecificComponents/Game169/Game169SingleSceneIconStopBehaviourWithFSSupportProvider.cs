/*
 * Plays stop-behaviour anticipation animations on landed icons for this game and holds the state
 * machine until they finish. CreateSubscriptions makes the Stopping and ImmediatelyStop enter
 * actions wait for AnimationCounter to reach zero, and it empties the per-spin list of reels that
 * have played an animation. Each EntityDirectionChanged event for a cell inside the grid checks
 * whether the landed symbol qualifies. In "Free0" free spins, the symbols in _wildMap qualify; in
 * all other cases the symbol must be a StopBehaviorIcon and IsWinPossible must return true. The
 * matching entity then plays "anticipation" or "anticipation2", and the counter stays raised until
 * that animation state's enter action signals Done.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;

#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game169
{
  public class Game169SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
  {
    /// <summary>
    /// Symbol ids that qualify for an animation, and count as possible wins, during "Free0" free
    /// spins.
    /// </summary>
    private List<int> _wildMap = new List<int>() { 2,16,30,44,58,72 };
    /// <summary>
    ///   Initializes a new instance of the <see cref="Game169SingleSceneIconStopBehaviourWithFSSupportProvider" /> class.
    /// </summary>
    /// <param name="container">Pulse container</param>
    /// <param name="skipPositions">Skip positions listed.</param>
    /// <param name="disableSingleSpinningDuringStb"> disable SingleSpinning during stb</param>
    public Game169SingleSceneIconStopBehaviourWithFSSupportProvider(
      ServiceContainer container,
      List<int> skipPositions = null,
      bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
    {
    }

    protected override void CreateSubscriptions()
    {
      var reelWithStb = new List<int>();
      _gameStateMachine.Stopping.EnterAction = new SequenceAction(
        _gameStateMachine.Stopping.EnterAction,
        new ConditionAction(() => AnimationCounter == 0));

        // This step is appended after the wait, so the reel list is emptied only once earlier
        // animations have finished.
        _gameStateMachine.Stopping.EnterAction = new SequenceAction(
            _gameStateMachine.Stopping.EnterAction,
            new FuncIntervalAction(() =>
            {
                reelWithStb.Clear();
            }));

        _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
        _gameStateMachine.ImmediatelyStop.EnterAction,
        new ConditionAction(() => AnimationCounter == 0));

      _reelsEngine.EntityDirectionChanged += (reel, line) =>
      {
        // Events outside the configured reel and line counts, or those arriving before any
        // response exists, are ignored.
        if (reel >= 0 && reel <= _reelsEngine.ReelConfig.ReelCount - 1 &&
            line >= 0 && line <= _reelsEngine.ReelConfig.LineCount - 1 && _gameStateMachine.CurrentResponse != null)
        {
          var anticipationConfig = GetAnticipationConfig();
          var position = _reelsEngine.GetPosition(reel, line);

          if (_skipPositions != null && _skipPositions.Contains(position))
          {
            return;
          }

            // The event returns unless the symbol is a "Free0" wild, or is both in
            // StopBehaviorIcons and judged winnable by IsWinPossible.
            if (!(_gameStateMachine.CurrentResponse.IsFreeSpins &&
                  _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free0" &&
                  _wildMap.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]))
                && (!anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line])
                    || !IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel)))
            {
              return;
            }
          
          // The stopped entity is matched to the response's symbol through DrawableIndex; if no
          // entity matches, nothing plays and AnimationCounter is unchanged.
          Entity entity =
            _reelsEngine.GetReelStopedEntities(reel, line)
              .FirstOrDefault(e =>
                e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
          
          if (entity == null)
          {
                    return;
            }

          // When the constructor flag is set, single spinning is turned off, but only on entities
          // that have that component.
          if (_disableSingleSpinningDuringStb && entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
          {
            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
          }

                    bool hasAnticipation2 =
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                        .FindStateById("anticipation2") != null;

                    string spine = "anticipation";

                    // The first qualifying icon on a reel plays "anticipation" and records the
                    // reel. A later one on a recorded reel plays "anticipation2" if the icon has
                    // that state. For example, two qualifying icons on reel 3 play "anticipation"
                    // and then "anticipation2".
                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel) && hasAnticipation2)
                        {
                            spine = "anticipation2";
                        }
                        else
                            reelWithStb.Add(reel);
                    } else
                        reelWithStb.Add(reel);

                    _reelsEngine.StartAnimation(entity, spine);
                    
          // The handler is declared before it is assigned so the lambda can unsubscribe itself; it
          // therefore runs once and then stops the animation it started.
          Action doneAction = null;

          doneAction = () =>
          {
              AnimationCounter--;

                        _reelsEngine.StopAnimation(entity, spine);
              entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                  .FindStateById(spine).EnterAction.Done -= doneAction;
          };
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                        .FindStateById(spine).EnterAction.Done += doneAction;

          // Each started animation adds one here and removes one in doneAction; the stop states
          // stay held until all of them are done.
          AnimationCounter++;
        }
      };
    }

        /// <summary>
        ///   Gets value indicating that win still possible even if all other win icons on reel not stoped yet.
        /// </summary>
        /// <param name="symbolId">The symbol identifier.</param>
        /// <param name="reel">The reel.</param>
        /// <returns>is win possible flag.</returns>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            // In "Free0" free spins, _wildMap symbols are treated as winnable; every other case is
            // decided by the base class.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free0" &&
                _wildMap.Contains(symbolId))
            {
                return true;
            }

            return base.IsWinPossible(symbolId, reel);
        }
    }
}
