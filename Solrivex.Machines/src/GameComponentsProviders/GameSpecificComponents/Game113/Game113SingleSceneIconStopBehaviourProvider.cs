/*
 * Adds game-specific anticipation animation on top of the base single-scene icon stop behaviour.
 * When the reels engine reports that a reel changed direction, each symbol on that reel gets an
 * "anticipation" animation if it is a configured stop-behaviour icon and IsWinPossible accepts it.
 * AnimationCounter tracks how many of these animations are still pending. The stopping and
 * immediate-stop states get a condition appended, so they don't finish until the counter is back
 * to zero. The counter drops when the icon's anticipation state enter action reports done.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game113
{
    using System;
    using System.Linq;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Fsm;
    using Pulse.Scene;
    using Pulse.Entities;
    using ReelEngine.Actions;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;
    using reelengine.pcl.src.GameComponentsProviders;
    using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;

    public class Game113SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        public Game113SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container, null) { }

        protected override void CreateSubscriptions()
        {
            // Appended after the existing enter actions, so both stop paths wait until every
            // anticipation started below has reported done.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.ReelDirectionChanged += (reel) =>
            {
                // Walks every row of the reel that changed direction and reads its symbols from
                // the current response.
                for (int symbolPlaceID = 0; symbolPlaceID < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; symbolPlaceID++)
                {
                    if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][symbolPlaceID]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][symbolPlaceID], reel))
                    {
                        var entity = _reelsEngine.GetReelStopedEntities(reel, symbolPlaceID).FirstOrDefault();
                        _reelsEngine.StartAnimation(entity, "anticipation");
                        // Declared first and assigned afterwards, so the delegate can unsubscribe
                        // itself by reference.
                        Action doneAction = null;
                        doneAction = new Action(() =>
                        {
                            // Each completion, whichever subscribed state fired, decrements the
                            // counter once and detaches the handler from every state it was
                            // attached to.
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, "anticipation");
                            // When an anticipation_Bets state exists, the handler is removed from
                            // it and from the minor, mini, major and grand variants, mirroring the
                            // subscription below. Otherwise it is removed from the plain
                            // anticipation state.
                            if (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_Bets") != null)
                            {
                                entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_Bets").EnterAction.Done -= doneAction;
                                entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_minor").EnterAction.Done -= doneAction;
                                entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_mini").EnterAction.Done -= doneAction;
                                entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_major").EnterAction.Done -= doneAction;
                                entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_grand").EnterAction.Done -= doneAction;
                            }
                            else
                            {
                                entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation").EnterAction.Done -= doneAction;
                            }
                        });
                        if (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_Bets") != null)
                        {
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_Bets").EnterAction.Done += doneAction;
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_minor").EnterAction.Done += doneAction;
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_mini").EnterAction.Done += doneAction;
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_major").EnterAction.Done += doneAction;
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_grand").EnterAction.Done += doneAction;
                        }
                        else
                        {
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation").EnterAction.Done += doneAction;
                        }
                       
                        // Incremented after subscribing, once per animated symbol. Each increment
                        // is matched by one decrement in doneAction.
                        AnimationCounter++;
                    }
                }
            };
        }

        /// <summary>
        /// count is how many earlier reels (index below reel) contain the symbol. reelsToGo is how
        /// many configured stop-behaviour reels for the symbol are at or after this reel. Symbol 5
        /// also needs some other stop-behaviour icon somewhere in the view. Example with min 3 and
        /// count 1: reelsToGo 1 gives 3-1=2 &gt; 1, so the result is false; reelsToGo 2 gives 2
        /// &gt; 2 false, so the result is true.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            ISpinResponse spinResponse = _gameStateMachine.CurrentResponse;
            int count = 0;
            for (int l = 0; l < reel; l++)
            {
                if (spinResponse.ViewReels[l].Contains(symbolId))
                {
                    count++;
                }
            }

            bool containsOtherIcons = symbolId != 5 || spinResponse.ViewReels.Any(r => r.Any(s => _anticipationConfig.StopBehaviorIcons.Contains(s) && s != 5));
            // The caller above passes only symbols already in StopBehaviorIcons, so IndexOf finds
            // the symbol's slot in the parallel StopBehaviorReels and MinIconsForStopBehavior
            // lists.
            int reelsToGo = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            return containsOtherIcons && (reelsToGo >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] || !((_anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - count > reelsToGo)));
        }
    }
}
