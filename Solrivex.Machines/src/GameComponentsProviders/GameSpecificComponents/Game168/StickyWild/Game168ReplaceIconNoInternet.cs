/*
 * After the wait-for-response state exits, rewrites the visible reels of a failed regular-spin
 * response. Each cell that holds a frozen simple wild gets a random low icon unless it already
 * shows one. The handler is attached in the constructor, so it runs after every later request for
 * as long as the state machine holds it. Free-spin responses, responses with a spin id and
 * responses without an error are left as they are.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.StickyWild
{
  public class Game168ReplaceIconNoInternet
  {
    private readonly MultiSceneReelsEngine _reelsEngine;
    private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
    private readonly int _simpleWildId;
    private readonly string _frozenAttribute;
    /// <summary>
    /// Low icon ids used both for the replacement draw and to skip cells that already show a low
    /// icon.
    /// </summary>
    private readonly int[] _lowIcons = { 7, 8, 9, 10 };
    /// <summary>
    /// Seeded from the UTC tick count cast to int, so two instances made in the same tick produce
    /// the same sequence.
    /// </summary>
    private readonly Random _random = new Random( (int)System.DateTime.UtcNow.Ticks );

    public Game168ReplaceIconNoInternet( ServiceContainer container, int simpleWildId, string frozenAttribute)
    {
      _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
      // The engine is cast to MultiSceneReelsEngineV2; any other engine type throws
      // InvalidCastException here.
      _reelsEngine = (MultiSceneReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;

      _simpleWildId = simpleWildId;
      _frozenAttribute = frozenAttribute;

      _gameStateMachine.WaitRequest.Exited += ChangeResponse;
    }

    private void ChangeResponse()
    {
      var response = _gameStateMachine.CurrentResponse;

      // A null response, an ErrorLevel of None, a free-spin response or one with a SpinId all
      // leave the reels untouched.
      if(response != null && response.ErrorLevel != ErrorLevel.None && !response.IsFreeSpins && !response.SpinId.HasValue)
      {
        for ( int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++ )
        {
          for ( int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++ )
          {
            // Null means no entity with the simple wild id and frozen attribute sits at reel i,
            // row j.
            var wildEntity = _reelsEngine.GetEntity( i, j, _simpleWildId, _frozenAttribute );

            if ( wildEntity == null )
              continue;

            var iconId = response.ViewReels[ i ][ j ];

            if ( _lowIcons.Contains( iconId ) )
              continue;

            // The response is changed in place. For example, a frozen wild on reel 2, row 1 over
            // icon 3 becomes one of 7 to 10; over icon 9 it stays 9.
            response.ViewReels[ i ][ j ] = GetRandomLowIcon();
          }
        }
      }
    }

    public int GetRandomLowIcon()
    {
      var index = _random.Next( _lowIcons.Length );

      return _lowIcons[ index ];
    }

    public bool IsLowIcon( int drawableId )
    {
      return _lowIcons.Contains( drawableId );
    }
  }
}
