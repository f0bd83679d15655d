/*
 * Shows jackpot progress on the toolbar. Up to ten wheel nodes light one per step of progress, and
 * the first five steps also drive per-reel sound nodes. IncrementProgress raises the counter at
 * once, builds one animation sequence per call and queues it. NextWheelAction plays the queued
 * sequences one at a time, and each sequence ends by calling NextWheelAction again. ResetProgress
 * empties the queue, stops the running sequence and hides the lit wheels. State-machine entry
 * hooks switch the toolbar between its regular and free-spin states and stop the reel sounds when
 * acceleration begins.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Toolbar
{
  public class Game168Toolbar : IGame168Toolbar
  {
    private const string TOOLBAR_STATE_DEFAULT = "start_toolbar";
    private const string TOOLBAR_STATE_FREESPINS = "fs_toolbar";
    private const string WHEEL_STATE_HIDE = "hide";
    private const string WHEEL_STATE_SHOW = "anim";
    private const int WHEEL_DELAY = 40;
    private const int MAX_JACPOT_REEL_VALUE = 5;
    private const int MAX_JACPOT_VALUE = 10;
    private const int MIN_JACPOT_VALUE = 0;
    private readonly Node _mainNode;
    private readonly Node _toolbarNode;
    private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
    private ActionActivator _currentActivator;
    private int _currentProgress = 0;
    private int _currentReelSound = 0;
    /// <summary>
    /// Keys 1 to 5 map to the nodes "collect_1" to "collect_5" found under the main game node.
    /// </summary>
    private readonly Dictionary<int, Node> _soundMultiplierStateMachines = new Dictionary<int, Node>();
    /// <summary>
    /// Keys 1 to 10 map to the nodes "wheel_1" to "wheel_10" found under the toolbar node.
    /// </summary>
    private readonly Dictionary<int, Node> _whilesStateMachines = new Dictionary<int, Node>();
    private readonly Queue<ActionActivator> _wheelQueueActions = new Queue<ActionActivator>();

    public Game168Toolbar(ServiceContainer container)
    {
      _mainNode = container.GetService<ISlotGame>().GameNode;
      _toolbarNode = _mainNode.FindById( "toolbar" );

      _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

      for ( int reel = 1; reel <= MAX_JACPOT_REEL_VALUE; reel++ )
      {
        var machineMiniSymbol = _mainNode.FindById( "collect_" + reel );
        _soundMultiplierStateMachines.Add( reel, machineMiniSymbol );
      }

      for ( int i = 1; i <= MAX_JACPOT_VALUE; i++ )
      {
        var machineMiniSymbol = _toolbarNode.FindById( "wheel_" + i );
        _whilesStateMachines.Add( i, machineMiniSymbol );
      }

      // Sets the regular toolbar state before the entry hooks are attached.
      StartRegularGame( );

      CreateSubscriptions();
    }

    private void CreateSubscriptions()
    {        
      // The toolbar hooks run after each state's existing enter action; the Accelerate hook on the
      // last line of this method runs first instead.
      _gameStateMachine.FreeSpins.EnterAction = new SequenceAction( _gameStateMachine.FreeSpins.EnterAction, new LazyAction(StarFreeSpins) );
      _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction( _gameStateMachine.FreeSpinsRecovery.EnterAction, new LazyAction(StarFreeSpins) );
      _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction( _gameStateMachine.EndFreeSpins.EnterAction, new LazyAction(StartRegularGame) );
      _gameStateMachine.RegularSpins.EnterAction = new SequenceAction( _gameStateMachine.RegularSpins.EnterAction, new LazyAction(StartRegularGame) );        
      _gameStateMachine.Accelerate.EnterAction = new SequenceAction( new LazyAction( StartAccelerate ), _gameStateMachine.Accelerate.EnterAction );
    }

    public void ResetProgress()
    {
      _currentReelSound = 0;

      _wheelQueueActions.Clear();
      _currentActivator?.Stop();
      _currentActivator = null;

      // Hides wheels 1 to _currentProgress. The counter moves ahead of the animations, so this
      // also covers wheels whose show step had not run yet.
      for ( int i = 1; i <= _currentProgress; i++ )
      {
        _whilesStateMachines[ i ].StateMachine.SwitchToState( WHEEL_STATE_HIDE );
      }

      _currentProgress = 0;
    }

    public void IncrementProgress( int increment, int reel )
    {
      if ( increment <= 0 )
        return;

      // Further increments are ignored once progress reaches 10.
      if ( _currentProgress >= MAX_JACPOT_VALUE )
        return;

      var actionList = new List<AbstractAction>();

      for ( int i = 0; i < increment; i++ )
      {
        _currentProgress++;
        // Copied to a local so each lambda keeps its own wheel number rather than the counter's
        // final value.
        var wheelIndex = _currentProgress;

        actionList.Add( new FuncIntervalAction( ( ) =>
        {
          _whilesStateMachines[ wheelIndex ].StateMachine.SwitchToState( WHEEL_STATE_SHOW );
          var reelSoundIndex = GetWheelSoundIndex( wheelIndex );

          // For wheel 3 this stops sounds 1 and 2 and plays 3. For wheels 6 to 10 the index is -1,
          // so no sound node changes.
          for ( int reelSound = 1; reelSound < reelSoundIndex; reelSound++ )
          {
            _soundMultiplierStateMachines[ reelSound ].StateMachine.SwitchToState( "stop" );
          }

          if ( reelSoundIndex > 0 )
            _soundMultiplierStateMachines[ reelSoundIndex ].StateMachine.SwitchToState( "play" );
        } ) );

        actionList.Add( new EmptyIntervalAction( WHEEL_DELAY ) );

        // Stops early at the cap. From progress 8, an increment of 5 lights only wheels 9 and 10.
        if ( _currentProgress == MAX_JACPOT_VALUE )
        {
          break;
        }
      }

      // The last step hands control to the next queued sequence.
      actionList.Add( new FuncIntervalAction( NextWheelAction ) );

      var action = new SequenceAction( actionList );

      var activator = new ActionActivator( _mainNode.Game );
      activator.Action = action;
      _wheelQueueActions.Enqueue( activator );

      // Starts playback only when nothing is playing. Otherwise the running sequence reaches this
      // sequence through its final NextWheelAction step.
      if ( _currentActivator == null )
      {
        NextWheelAction();
      }
    }

    private void NextWheelAction()
    {
      // Stops the sequence that just finished, or the one currently running, before the next one
      // is taken from the queue.
      _currentActivator?.Stop();

      _currentActivator = null;

      if ( _wheelQueueActions.Count == 0 )
        return;

      _currentActivator = _wheelQueueActions.Dequeue();
      _currentActivator.Start();
    }

    private int GetWheelSoundIndex( int reel )
    {
      // Only wheels 1 to 5 have a sound node, and each uses the sound with its own number.
      if ( reel < 1 || reel > 5 )
        return -1;

      return reel;
    }

    private AbstractAction StartRegularGame()
    {
      _toolbarNode.StateMachine.SwitchToState( TOOLBAR_STATE_DEFAULT );
      // A zero-length action, so the wrapping sequence goes on at once after the state switch.
      return new EmptyIntervalAction( 0 );
    }

    private AbstractAction StarFreeSpins()
    {
      _toolbarNode.StateMachine.SwitchToState( TOOLBAR_STATE_FREESPINS );
      return new EmptyIntervalAction( 0 );
    }

    private AbstractAction StartAccelerate()
    {
      foreach ( var reelSound in _soundMultiplierStateMachines.Values )
      {
        reelSound.StateMachine.SwitchToState( "stop" );
      }

      // Pending wheel animations are dropped by ResetProgress, which Game168SlotController runs
      // on this same Accelerate entry.
      return new EmptyIntervalAction( 0 );
    }
  }
}
