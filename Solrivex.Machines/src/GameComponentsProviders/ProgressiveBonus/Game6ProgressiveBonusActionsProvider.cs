/*
 * Switches the progressive scene's children between the "enable" and "default" states to follow
 * free spins. The constructor subscribes to the game state machine. Entering free spins recovery
 * or the start of free spins enables the children, and entering the end of free spins returns them
 * to default. Progress recovery also enables them, after the base has restored the step.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
	class Game6ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
	{
		public Game6ProgressiveBonusActionsProvider( ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName )
			:base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, 500, false) 
		{
            // The container must already hold an IGameStateMachineProvider service when this
            // provider is built.
            GameStateMachine<ISpinResponse> stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            stateMachine.FreeSpinsRecovery.Entered += () => EnableFeature(true);
            stateMachine.BeginFreeSpins.Entered += () => EnableFeature(true);
            stateMachine.EndFreeSpins.Entered += () => EnableFeature(false);
		}

        public override void ProgressiveRecovery( int step, bool resetWhenCollectingComplete )
        {
            // The base restores the step first. Enabling afterwards leaves the children in the
            // enabled state once recovery is done.
            base.ProgressiveRecovery( step, resetWhenCollectingComplete );
            EnableFeature(true);
        }

        /// <summary>
        /// A null Children list makes this do nothing. Children that are not Nodes, or that have no
        /// state machine, are skipped.
        /// </summary>
        private void EnableFeature( bool enable )
        {
            if (_progressiveScene.Children != null)
            {
                foreach (var child in _progressiveScene.Children)
                {
                    var node = child as Pulse.Scene.Node;
                    if (node != null && node.StateMachine != null)
                        node.StateMachine.SendEvent(new ParamEvent<string>(enable ? "enable" : "default"));
                }
            }
        }
	}

}
