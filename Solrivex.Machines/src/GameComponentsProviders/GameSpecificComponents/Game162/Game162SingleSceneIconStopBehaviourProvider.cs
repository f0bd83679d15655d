/*
 * Plays anticipation animations on icons as each reel position reports a direction change while
 * stopping. It covers icons listed in the anticipation config and icons sitting on a SymbolPrice
 * special-symbol group, including groups from a collapse step. Each started animation raises
 * AnimationCounter and its done callback lowers it. The Stopping, ImmediatelyStop and
 * EndCollapseState enter actions are extended with a condition on that counter being zero. A list
 * of reels that already had a stop behaviour lets a later icon on the same reel play anticipation2
 * instead.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using ReelEngine.Actions;
    using ReelEngine.GameConfig;
    using ReelEngine.NetAPI;
    using Machines.Slots.GameComponentsProviders.IconStopbehaviors;
    using MultiSceneReelsEngine = ReelEngine.GameComponents.MultiSceneReelsEngine;

    public class Game162SingleSceneIconStopBehaviourProvider : Machines.Slots.GameComponentsProviders.IconStopbehaviors.SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        public Game162SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false)
            : base(container, skipPositions, disableSingleSpinningDuringStb)
        {

        }

        protected override void CreateSubscriptions()
        {
            // Shared by the direction handler and the Stopping enter action, which clears it after
            // the counter condition so each stop starts with no reels recorded.
            var reelWithStb = new List<int>();

            // Each added action is placed in a SequenceAction after the existing enter action, so
            // the earlier behaviour still runs first.
            this._gameStateMachine.Stopping.EnterAction = new SequenceAction(this._gameStateMachine.Stopping.EnterAction, new ConditionAction(() => this.AnimationCounter == 0));
            this._gameStateMachine.Stopping.EnterAction = new SequenceAction(this._gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear(), true));
            this._gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(this._gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => this.AnimationCounter == 0));
            this._gameStateMachine.EndCollapseState.EnterAction = new SequenceAction(this._gameStateMachine.EndCollapseState.EnterAction, new ConditionAction(() => this.AnimationCounter == 0));

            this._reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Ignores coordinates outside the reel grid and events that arrive with no current
                // response.
                if (reel < 0
                    || reel > this._reelsEngine.ReelConfig.ReelCount - 1
                    || line < 0
                    || line > this._reelsEngine.ReelConfig.LineCount - 1
                    || this._gameStateMachine.CurrentResponse == null)
                {
                    return;
                }

                var anticipationConfig = this.GetAnticipationConfig();
                var position = this._reelsEngine.GetPosition(reel, line);


                if (this._skipPositions != null && this._skipPositions.Contains(position))
                {
                    return; //stop action was set external
                }

                var drawable = this._reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
                if (drawable == null)
                {
                    return;
                }

                // A true SkipStopbehavior flag suppresses the animation once; removing the
                // component means the next stop on this icon is handled normally.
                if (drawable.HasComponent<bool>(this._reelsEngine.EntityEngine.GetComponentIndex("SkipStopbehavior")) &&
                    drawable.Get<bool>(this._reelsEngine.EntityEngine.GetComponentIndex("SkipStopbehavior")))
                {
                    drawable.RemoveComponent("SkipStopbehavior");
                }
                else if (this.IsMultPossible(reel, line)
                    || anticipationConfig.StopBehaviorIcons.Contains(drawable.Get<int>(this._reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))))
                {
                    var singleSpinning = false;
                    if (this._disableSingleSpinningDuringStb && drawable.HasComponent<bool>(this._reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                    {
                        singleSpinning = true;
                        drawable.Set<bool>(this._reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    }

                    var isDraw5Present = drawable.Get<Pulse.Scene.Node>(this._reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                            .FindStateById("anticipation2") != null;

                    // The first stop behaviour on a reel plays anticipation and records the reel.
                    // A later one on a recorded reel plays anticipation2 if the icon has that
                    // state, otherwise anticipation again. E.g. two price icons stopping on reel 3
                    // play anticipation, then anticipation2.
                    string state = "anticipation";

                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel) & isDraw5Present)
                            state = "anticipation2";
                        else
                            reelWithStb.Add(reel);
                    }
                    else
                        reelWithStb.Add(reel);

                    this._reelsEngine.StartAnimation(drawable, state);

                    // Declared as null first so the lambda can refer to itself and unsubscribe
                    // from the state's Done event after lowering the counter and stopping the
                    // animation.
                    Action doneAction = null;
                    doneAction = () =>
                    {
                        this.AnimationCounter--;
                        this._reelsEngine.StopAnimation(drawable, state);
                        drawable.Get<Pulse.Scene.Node>(this._reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                    };

                    drawable.Get<Pulse.Scene.Node>(this._reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                    // The counter is raised after the callback is attached, pairing each started
                    // animation with one decrement.
                    this.AnimationCounter++;
                }
            };
        }

        /// <summary>
        /// Tells whether the position holds a SymbolPrice group. With no collapse data or a
        /// CollapsingCounter of 0, it searches the response's own groups. During a collapse it
        /// searches Groups[CollapsingCounter - 1], so a counter of 2 reads Groups[1].
        /// </summary>
        protected bool IsMultPossible(int reel, int line)
        {
            int position = this._reelsEngine.GetPosition(reel, line);
            var groupCollapse = this._gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;

            if (base.CurrentResponse != null &&
                (groupCollapse == null || groupCollapse.CollapsingCounter == 0) &&
                base.CurrentResponse.SpecialSymbolGroups != null &&
                base.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.FirstPosition == position))
            {
                return true;
            }
            else if (base.CurrentResponse != null &&
                groupCollapse != null &&
                groupCollapse.CollapsingCounter > 0 &&
               (groupCollapse.Groups[(this._gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).CollapsingCounter - 1] != null &&
                groupCollapse.Groups[(this._gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).CollapsingCounter - 1].SpecialSymbolGroups != null &&
                groupCollapse.Groups[(this._gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).CollapsingCounter - 1].SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.FirstPosition == position)))
            {
                return true;
            }

            return false;
        }
    }
}
