/*
 * Game34 drives its moving scene only through state-machine events: "anim" to show it and
 * "default" to hide it. The constructor fixes the base settings to a 500 move duration, no
 * progressive logo and no hidden node.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
  public class Game34ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
  {
    public Game34ProgressiveBonusActionsProvider(
      ServiceContainer container,
      String movingSceneName,
      String progressiveSceneName,
      int stepsCount,
      String progressiveHolderId,
      String destinationHolderName )
      : base( container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, 500, false, null )
    {
      // Visibility is set once here, so these overrides show and hide the scene by animation state
      // alone.
      _movingScene.Visible = true;
    }

    protected override void ShowMovingScene()
    {
      _movingScene.StateMachine.SendEvent( new ParamEvent<String>( "anim" ) );
    }

    public override void HideMovingScene()
    {
      _movingScene.StateMachine.SendEvent( new ParamEvent<String>( "default" ) );
    }
  }
}
