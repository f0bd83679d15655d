/*
 * Switches the progressive meter nodes on and off with free spins. Entering free spins or their
 * recovery sends "enable" to every child of the progressive scene, and ending them sends
 * "default". Recovery of the progressive state also enables them after the base recovery has run.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game6
{
    internal class Game6ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        public Game6ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName,
            int stepsCount, string progressiveHolderId, string destinationHolderName) : base(container, movingSceneName,
            progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, progressiveLogo: true)
        {
            // The handlers stay attached to the game state machine for as long as it lives, and
            // they call into this provider each time those states are entered.
            GameStateMachine<ISpinResponse> gsm = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            gsm.FreeSpinsRecovery.Entered += () => EnableFeature(true);
            gsm.BeginFreeSpins.Entered += () => EnableFeature(true);
            gsm.EndFreeSpins.Entered += () => EnableFeature(false);
        }

        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            base.ProgressiveRecovery(step, currentWin, resetWhenCollectingComplete);
            EnableFeature(true);
        }

        private void EnableFeature(bool enable)
        {
            if (_progressiveScene.Children != null)
            {
                foreach (var progressNode in _progressiveScene.Children)
                {
                    // Children that are not Nodes or have no state machine are skipped.
                    var node = progressNode as Node;
                    if (node != null && node.StateMachine != null)
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>(enable ? "enable" : "default"));
                    }
                }
            }
        }
    }
}
