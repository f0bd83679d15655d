/*
 * A game variant that keeps the moving scene visible and, instead of showing and hiding it, drives
 * its state machine by sending "anim" to show it and "default" to hide it.
 */
using Pulse;
using Pulse.Events;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game18
{
    public class Game18ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        public Game18ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName)
            : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, 500, false, null, true)
        {
            // Set once here because the overrides below switch states and never change visibility.
            _movingScene.Visible = true;
        }

        protected override void ShowMovingScene()
        {
            _movingScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        public override void HideMovingScene()
        {
            _movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
    }
}
