/*
 * Like Game16, keeps the moving scene visible from construction and drives it only through its
 * state machine: showing sends "anim" and hiding sends "default". The move duration is fixed at
 * 500.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    public class Game18ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        public Game18ProgressiveBonusActionsProvider(
            ServiceContainer container,
            string movingSceneName,
            string progressiveSceneName,
            int stepsCount,
            string progressiveHolderId,
            string destinationHolderName)
            : base(
                container,
                movingSceneName,
                progressiveSceneName,
                stepsCount,
                progressiveHolderId,
                destinationHolderName,
                500)
        {
            _movingScene.Visible = true;
        }

        protected override void ShowMovingScene()
        {
            // Plays the scene's "anim" state through an event. Visible is not changed here.
            _movingScene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
        }

        public override void HideMovingScene()
        {
            _movingScene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }
    }
}
