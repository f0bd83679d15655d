/*
 * Builds the animation actions for one progressive bonus symbol. One action plays the landed reel
 * icon's animation and sound. The other flies a sprite out from that icon's position. Both methods
 * only compose actions and never run them, so the caller decides when and in what order they play.
 * Their timings come from the enter-action durations of the "anim" and "next_anim" states, so
 * those states must exist and must have interval enter actions.
 */
using System.Linq;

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
    public class Game26ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        #region implemented members
        public Game26ProgressiveBonusActionsProvider( ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName )
            :base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, 500, false)
        {
        }
            
        public override AbstractAction IconAnimationAction( int position )
        {
            // The position is a flat row-major index over the reel grid. With 5 reels, position 7
            // gives x = 2 and y = 1.
            int x = (int)(position % _reelEngine.ReelConfig.ReelCount);
			int y = (int)(position / _reelEngine.ReelConfig.ReelCount);
			// This takes the first entity that stopped in that reel cell.
			var entity = _reelEngine.GetStopedEntities( x, y ).FirstOrDefault();
			// The DrawableIndex component value picks both the animated icon template and the icon
			// sound.
			var iconIndex = entity.Get<int>( _reelEngine.EntityEngine.GetComponentIndex( "DrawableIndex" ) );
			var node = _iconModel.GetAnimIcon( iconIndex ).FirstOrDefault();
			// The enter duration of the icon's "anim" state sets how long the parallel block stays
			// open.
			var stateAnim = ((Pulse.Fsm.AbstractState)node.StateMachine).FindStateById( "anim" );
			// The EmptyIntervalAction holds the parallel block for the full "anim" duration. Only
			// after that is the entity switched to "next_anim".
			return new SequenceAction(
				new ParallelAction(
					new FuncIntervalAction(() => { _reelEngine.StartAnimation( entity, "anim" ); }, true),
					new StopSoundAction( _iconSoundModel.GetIconSound( iconIndex ) ),
					new PlaySoundAction( _iconSoundModel.GetIconSound( iconIndex ) ),
					new EmptyIntervalAction( ((AbstractIntervalAction)stateAnim.EnterAction).Duration )
				),
				new FuncIntervalAction(() => { _reelEngine.StartAnimation( entity, "next_anim" ); }, true)
			);
        }
        #endregion
        public override AbstractAction MovingSceneAction(int position)
        {
            // The moving scene must contain a node with the id "cherry". Its state machine drives
            // the flying sprite.
            var flyStateMachine = _movingScene.FindById("cherry");
            // The flight lasts exactly as long as the enter action of the sprite's "next_anim"
            // state.
            var flyAnimation = GetMovingAction(
                   position,
				   ((AbstractIntervalAction)((Pulse.Fsm.AbstractState)flyStateMachine.StateMachine).FindStateById( "next_anim" ).EnterAction).Duration);
            // The steps run in this order: show the scene, place it at the symbol's position, play
            // "anim" and wait for its length, fly, return the sprite to "default", then hide the
            // scene.
            return
                new SequenceAction(
				    new FuncIntervalAction(ShowMovingScene, false),
					new FuncIntervalAction( () => {	_movingScene.TransformModel.Position = GetStartMovingScenePosition(position); }, true ),
					new FuncIntervalAction(() => { flyStateMachine.StateMachine.SendEvent(new ParamEvent<string>("anim"));}, true),
					new EmptyIntervalAction( ((AbstractIntervalAction)((Pulse.Fsm.AbstractState)flyStateMachine.StateMachine).FindStateById( "anim" ).EnterAction).Duration),
                    flyAnimation,
                   	new FuncIntervalAction(() => { flyStateMachine.StateMachine.SendEvent(new ParamEvent<string>("default"));}, true),
				    new FuncIntervalAction(HideMovingScene, false)
                );
        }
    }
}
