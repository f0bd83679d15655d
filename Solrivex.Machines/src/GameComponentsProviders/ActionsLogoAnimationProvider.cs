/*
 * Switches a logo node between named animation states as the game state machine moves through its
 * stages. The constructor chains two extra steps onto the existing Stop and Idle enter actions.
 * After Stop, the spin result is checked, and every third zero-win spin in a row sends the logo to
 * "mouse". Entering Idle sends it to "wave", and short win lines send it to "dance". `_loseCount`
 * carries state from one spin to the next, and each switch passes through "default" before the
 * target state.
 */
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
  public class ActionsLogoAnimationProvider : LogoAnimationProvider
  {
    #region Class members
    
    /// <summary>
    /// Counts zero-win spins in a row; reset to 0 on any win and on reaching `_loseCountConfig`.
    /// </summary>
    private int _loseCount = 0;
    private int _loseCountConfig = 3;
    
    #endregion Class members

    #region .ctor
    
    public ActionsLogoAnimationProvider(Pulse.ServiceContainer container, string logoNodeId)
      : base( container, logoNodeId)
    {
      var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

      // The previous enter action, or a zero-length empty action if none is set, runs first so
      // earlier behavior is kept. The lambda reads `CurrentResponse` only when `LazyAction`
      // invokes it, not at construction.
      gameStateMachine.Stop.EnterAction =
        new SequenceAction(gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0),
                           new LazyAction(() => CheckAnimationsAction(gameStateMachine.CurrentResponse)));
      gameStateMachine.Idle.EnterAction =
        new SequenceAction(gameStateMachine.Idle.EnterAction ?? new EmptyIntervalAction(0),
                           new LazyAction(GetAttentionAnimationAction));
    }

    #endregion .ctor

    #region Utils

    /// <summary>
    /// Collects the per-spin checks into one sequence; at present that is only the lose check.
    /// </summary>
    private AbstractIntervalAction CheckAnimationsAction(ReelEngine.NetAPI.ISpinResponse response)
    {
      var actions = new List<AbstractIntervalAction>();
      actions.Add(CheckLoseAnimationAction(response));

      return new SequenceIntervalAction(actions.ToArray());
    }

    private AbstractIntervalAction CheckLoseAnimationAction(ReelEngine.NetAPI.ISpinResponse response)
    {
      // Trace with the limit of 3: wins 0, 0, 0 give counts 1, 2, 3. At 3 the count resets and
      // "mouse" plays. A nonzero win in between sets the count back to 0, and the equality check
      // keeps the count from passing the limit.
      if (response.TotalWin == 0)
      {
        _loseCount++;
        if (_loseCount == _loseCountConfig)
        {
          _loseCount = 0;
          return GetLoseAnimationAction();
        }
      }
      else
      {
        _loseCount = 0;
      }
      return new EmptyIntervalAction(0);
    }
    #endregion Utils

    /// <summary>
    /// Per-symbol logo animations resolve to a zero-length empty action, so nothing plays per
    /// symbol.
    /// </summary>
    public override AbstractIntervalAction GetLogoAnimationAction(int symbolId)
    {
      return new EmptyIntervalAction(0);
    }

    public override AbstractIntervalAction GetShortWinLineAction()
    {
      return GetWinAnimationAction();
    }

    public AbstractIntervalAction GetAttentionAnimationAction()
    {
      return new FuncIntervalAction(delegate
                                      {
                                        LogoSwitchToState("wave");
                                      });
    }
    
    public AbstractIntervalAction GetLoseAnimationAction()
    {
      return new FuncIntervalAction(delegate
                                      {
                                        LogoSwitchToState("mouse");
                                      });
    }

    public AbstractIntervalAction GetWinAnimationAction()
    {
      return new FuncIntervalAction(delegate
      {
        LogoSwitchToState("dance");
      });
    }

    private void LogoSwitchToState(string state)
    {
      // Every switch sends "default" first, then the target state, as two events in that order.
      _logoNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
      _logoNode.StateMachine.SendEvent(new ParamEvent<string>(state));
    }

    /// <summary>
    /// Intentionally empty: the logo stays in whatever state it was last switched to.
    /// </summary>
    public override void StopLogoAnimation()
    {
    }
  }
}
