/*
 * Progressive bonus actions for this game, passing true for the base class's final option. The
 * moving scene starts visible, and hiding it sends a "default" event to the scene's state machine
 * instead of changing its visibility.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game16
{
 using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
 using Pulse;
 using Pulse.Events;
 using Pulse.Scene;

 public class Game16ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
 {
  public Game16ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount,
   string progressiveHolderId, string destinationHolderName, int moveAnimDuration = 500,
   bool progressiveLogo = false, Node hiddenNode = null)
   : base(container, movingSceneName, progressiveSceneName, stepsCount,
   progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode, true)
  {
   // Shown immediately on construction, overriding any initial visibility.
   _movingScene.Visible = true;
  }

  public override void HideMovingScene()
  {
   _movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
  }
 }
}
