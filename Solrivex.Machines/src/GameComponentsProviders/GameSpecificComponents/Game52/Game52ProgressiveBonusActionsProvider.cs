/*
 * Ties the Game52 progressive display to the free-spins lifecycle: it is enabled on free-spins
 * recovery, when free spins begin and after a progressive recovery, and disabled when free spins
 * end. Enabling sends "enable" and disabling sends "default" to every child of the progressive
 * scene that has a state machine, then passes the same flag to the base EnableFeature. The flight
 * start has no offset.
 */
using System.Linq;
using Pulse;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Scene;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game52
{
    internal class Game52ProgressiveBonusActionsProvider : Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus.ProgressiveBonusActionsProvider
    {
        public Game52ProgressiveBonusActionsProvider(
          ServiceContainer container,
          string movingSceneName,
          string progressiveSceneName,
          int stepsCount,
          string progressiveHolderId,
          string destinationHolderName,
          int moveAnimDuration = 1416)
          : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration, false, null, true)
        {
            GameStateMachine<ISpinResponse> gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The handlers are attached once, in the constructor, and fire on every later entry of
            // these states.
            gameStateMachine.FreeSpinsRecovery.Entered += () => EnableProgressiveFeature(true);
            gameStateMachine.BeginFreeSpins.Entered += () => EnableProgressiveFeature(true);
            gameStateMachine.EndFreeSpins.Entered += () => EnableProgressiveFeature(false);
        }

        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            // Base recovery runs first, so the restored step and win are in place before the
            // children are switched to their enabled state.
            base.ProgressiveRecovery(step, currentWin, resetWhenCollectingComplete);
            EnableProgressiveFeature(true);
        }

        private void EnableProgressiveFeature(bool enable)
        {
            if (_progressiveScene.Children != null)
            {
                // Children without a state machine are skipped, and a scene with no children list
                // skips the events but still updates the base feature flag.
                foreach (Node node in _progressiveScene.Children.Where(child => child is Node childNode && childNode.StateMachine != null))
                {
                    node.StateMachine.SendEvent(new ParamEvent<string>(enable ? "enable" : "default"));
                }
            }
            base.EnableFeature(enable);
        }

        protected override Vector2D GetStartPositionOffset() => new Vector2D();
    }
}
