/*
 * Sets up a progressive provider whose moving scene is visible from construction and is put away
 * by sending it the "default" event instead of by changing visibility. Game25 derives from it.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    public class Game16ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
	{
		public Game16ProgressiveBonusActionsProvider(
			ServiceContainer container,
			string movingSceneName,
			string progressiveSceneName,
			int stepsCount,
			string progressiveHolderId,
			string destinationHolderName,
            int moveAnimDuration = 500,
            bool progressiveLogo = false,
            Node hiddenNode = null)
			: base(
				container,
				movingSceneName,
				progressiveSceneName,
				stepsCount,
				progressiveHolderId,
                destinationHolderName,
                moveAnimDuration,
                progressiveLogo,
                hiddenNode)
		{
            // Made visible once here, so showing and hiding later only drive its states.
            _movingScene.Visible = true;
        }

        public override void HideMovingScene()
        {
            // Returns the scene to its "default" state, and the node stays visible.
            _movingScene.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default"));
        }
	}
}
