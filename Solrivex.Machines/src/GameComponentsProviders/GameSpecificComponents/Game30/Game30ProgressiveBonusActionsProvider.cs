/*
 * Game-specific progressive bonus actions that override only the moving scene step and inherit the
 * icon animation and meter behaviour.
 */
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

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game30
{
    public class Game30ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        public Game30ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName,
            int stepsCount, string progressiveHolderId, string destinationHolderName) : base(container, movingSceneName,
            progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, progressiveLogo: true)
        {
        }

        public override AbstractAction MovingSceneAction(int position)
        {
            var stateMachineNode = _movingScene.FindById("cherry");
            // The flight duration is taken from the "next_anim" enter action of the moving scene's
            // "cherry" node, which must be an interval action; the flight uses a zero offset.
            var action = GetMovingAction(position, ((AbstractIntervalAction)stateMachineNode.StateMachine.FindStateById("next_anim").EnterAction).Duration, new Vector2D(0, 0));

            // The scene is shown and placed on the symbol's cell before "cherry" plays "anim". The
            // wait for that anim's duration keeps the flight from starting early, and the node
            // goes back to "default" before the scene is hidden.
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
