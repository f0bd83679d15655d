/*
 * Rebuilds the Game35 progressive counter during recovery. The holder's state machine is restarted
 * and reset to "default", and switched to "fs" during free spins. Segments below the step are then
 * lit and the holder is moved to that step. The resulting step is stored in _currentStep, and
 * everything else comes from the base provider.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
  public class Game35ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
  {
    public Game35ProgressiveBonusActionsProvider( ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName, int moveAnimDuration = 625, bool progressiveLogo = false, Node hiddenNode = null )
      : base( container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode )
    { }

    public override void ProgressiveRecovery( int step, bool resetWhenCollectingComplete )
    {
      Node holder = _progressiveScene.FindById( _progressiveHolderId );
      holder.StateMachine.Restart();
      holder.StateMachine.SendEvent( new ParamEvent<string>( "default" ) );
      
      // "fs" applies when a free-spins response exists but its event is not "started".
      if ( _gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
           _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" )
        holder.StateMachine.SendEvent( new ParamEvent<string>( "fs" ) );

      // special case to prevent redrawing full counter progressive
      if ( step == _stepsCount - 1 && resetWhenCollectingComplete )
        step = 0;
      else
      {
        // Segments "h_0" through "h_(step-1)" get "s3", so for step 3 that is h_0, h_1 and h_2.
        // Ids that are not found are skipped.
        for ( int i = 0; i < step; i++ )
        {
          var seg = _progressiveScene.FindById( "h_" + i );
          if ( seg != null )
            seg.StateMachine.SendEvent( new ParamEvent<string>( "s3" ) );
        }
        holder.StateMachine.SendEvent(new ParamEvent<string>("step_" + step));
      }
      _currentStep = step;
    }
  }
}
