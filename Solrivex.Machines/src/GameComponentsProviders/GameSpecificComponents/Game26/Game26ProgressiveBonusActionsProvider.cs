/*
 * Builds the game-specific progressive bonus actions. The icon on a reel cell plays its "anim"
 * state with its sound restarted, then moves to "next_anim". Meanwhile a "cherry" node in the
 * moving scene is shown at that cell, animated, flown to its destination and hidden. Timings come
 * from the enter actions of named states, so the scenes must define those states with interval
 * enter actions.
 */
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game6;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game26
{
    public class Game26ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        public Game26ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName,
            int stepsCount, string progressiveHolderId, string destinationHolderName) : base(container, movingSceneName,
            progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, progressiveLogo: true)
        {
        }
    
        public override AbstractAction IconAnimationAction(int position)
        {
            // Positions are numbered row by row: with 5 reels, position 12 maps to reel 2, row 2.
            var reelIndex = (int)(position % _reelEngine.ReelConfig.ReelCount);
            var rowIndex = (int)(position / _reelEngine.ReelConfig.ReelCount);
            // Assumes a stopped entity sits on that cell; its drawable index picks both the anim
            // icon node and the icon sound.
            var entity = _reelEngine.GetStopedEntities(reelIndex, rowIndex).FirstOrDefault();
            var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
            var iconNode = _iconModel.GetAnimIcon(drawableIndex).FirstOrDefault();
            var animState = iconNode.StateMachine.FindStateById("anim");

            // The parallel block lasts at least the "anim" enter duration, so "next_anim" starts
            // only after that wait. Stopping the sound first restarts it rather than layering a
            // second copy.
            var animationAction = new SequenceAction(new ParallelAction(new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "anim")),
                                                                        new StopSoundAction(_iconSoundModel.GetIconSound(drawableIndex)),
                                                                        new PlaySoundAction(_iconSoundModel.GetIconSound(drawableIndex)),
                                                                        new EmptyIntervalAction(((AbstractIntervalAction)animState.EnterAction).Duration)),
                                                     new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "next_anim")));

            return animationAction;
        }

        public override AbstractAction MovingSceneAction(int position)
        {
            var stateMachineNode = _movingScene.FindById("cherry");
            // The flight lasts as long as the cherry's "next_anim" enter action, and both the
            // start point and the flight use a zero offset.
            var action = GetMovingAction(position, ((AbstractIntervalAction)stateMachineNode.StateMachine.FindStateById("next_anim").EnterAction).Duration, new Vector2D(0, 0));

            // The scene is shown and placed on the cell before "anim" plays, and the node returns
            // to "default" before the scene is hidden.
            return new SequenceAction(new FuncIntervalAction(ShowMovingScene, false),
                                      new FuncIntervalAction(() => { _movingScene.TransformModel.Position = GetStartMovingScenePosition(position, new Vector2D(0f, 0f)); }),
                                      new FuncIntervalAction(() => stateMachineNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))),
                                      new EmptyIntervalAction(((AbstractIntervalAction)stateMachineNode.StateMachine.FindStateById("anim").EnterAction).Duration),
                                      action,
                                      new FuncIntervalAction(() => stateMachineNode.StateMachine.SendEvent(new ParamEvent<string>("default"))),
                                      new FuncIntervalAction(HideMovingScene, false));
        }
    }
}
