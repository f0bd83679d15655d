/*
 * Adapts the shared progressive bonus actions for one game by fixing the base constructor's
 * remaining arguments and changing how the moving scene is shown and hidden. Rather than toggling
 * visibility, the scene is driven between "anim" and "default" through its state machine.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game34
{
    public class Game34ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        public Game34ProgressiveBonusActionsProvider(ServiceContainer container,
            string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId,
            string destinationHolderName)
            : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId,
                destinationHolderName,500, false, null, true)
        {
            // The scene is made visible once here and stays visible; the show and hide overrides
            // below only switch its animation state.
            _movingScene.Visible = true;
        }

        protected override void ShowMovingScene()
        {
            _movingScene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
        }

        public override void HideMovingScene()
        {
            _movingScene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }
    }
}
