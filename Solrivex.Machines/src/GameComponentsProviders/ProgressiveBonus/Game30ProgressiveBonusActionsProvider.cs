/*
 * Provides the flying-sprite sequence for a progressive bonus. Icon animation and the movement
 * helper come from the base provider, and the constructor only passes settings through. The sprite
 * is the moving scene's "cherry" node, and its state machine timings decide how long each phase
 * lasts.
 */
using Pulse;
using Pulse.Events;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;

using ReelEngine.Actions;
using System.Runtime.CompilerServices;
using Pulse.Fsm;

using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;

using Solrivex.BaseViews;
using Solrivex.Common;

using MetroLog;


namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    public class Game30ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        #region implemented members
        public Game30ProgressiveBonusActionsProvider( ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName )
            :base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, 500, false)
        {
        }
        #endregion
        override public AbstractAction MovingSceneAction(int position)
        {
            // The "cherry" node must exist in the moving scene, because its state machine is used
            // without a check.
            var flyStateMachine = _movingScene.FindById("cherry");
            // The flight duration is taken from the enter action of the sprite's "next_anim"
            // state.
            var flyAnimation = GetMovingAction(
                   position,
				   ((AbstractIntervalAction)((Pulse.Fsm.AbstractState)flyStateMachine.StateMachine).FindStateById( "next_anim" ).EnterAction).Duration
                );

			// The scene is shown and moved to the symbol's start position. Next it plays "anim"
			// and waits for that state's duration. It then flies, resets to "default" and is
			// hidden again.
			return new SequenceAction(
				new FuncIntervalAction(ShowMovingScene, false),
				new FuncIntervalAction(()=>{_movingScene.TransformModel.Position = GetStartMovingScenePosition(position);}, true),
				new FuncIntervalAction(()=>{flyStateMachine.StateMachine.SendEvent(new ParamEvent<string>("anim"));}, true),
				new EmptyIntervalAction( ((AbstractIntervalAction)((Pulse.Fsm.AbstractState)flyStateMachine.StateMachine).FindStateById( "anim" ).EnterAction).Duration),
                flyAnimation,
                new FuncIntervalAction(()=>{flyStateMachine.StateMachine.SendEvent(new ParamEvent<string>("default"));}, true),
				new FuncIntervalAction(HideMovingScene, false)
			);
        }
    }
}
