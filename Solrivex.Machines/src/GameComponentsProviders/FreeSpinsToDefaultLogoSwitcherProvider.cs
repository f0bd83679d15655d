/*
 * During free spins whose stopped reels show a progressive collect symbol, briefly returns the
 * logo to "default" and later back to "fs" around the previous Stop action. The constructor
 * replaces `Stop.EnterAction` with a parallel of two lazy branches. One branch sends "default" at
 * once. The other waits `_goToDefaultDuration`, runs the previous Stop action, waits
 * `_goToFreeSpinsAgainDuration`, then sends "fs". With no collect symbol, the previous action runs
 * alone. `Break` ends the installed parallel action.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.TouchProgressiveBraker;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
  internal class FreeSpinsToDefaultLogoSwitcherProvider : GameComponentProvider, IBreakeable
  {
    #region Class members

    private readonly Node _logoNode;
    /// <summary>
    /// Symbol ids that count as collect icons: the keys of the progressive steps map.
    /// </summary>
    private readonly List<int> _collectIcons;
    private readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
    private readonly int _goToFreeSpinsAgainDuration;
    private readonly int _goToDefaultDuration;

    #endregion Class members

    #region .ctor

    private readonly AbstractAction _finalAction;

    public FreeSpinsToDefaultLogoSwitcherProvider(Pulse.ServiceContainer container, int goToFreeSpinsAgainDuration = 1800, int goToDefaultDuration = 400 )
      : base(container)
    {
      _logoNode = container.GetService<ILogoAnimationProvider>().LogoNode;
      _goToFreeSpinsAgainDuration = goToFreeSpinsAgainDuration;
      _goToDefaultDuration = goToDefaultDuration;
      _collectIcons = container.GetService<IProgressiveBonusDependencyProvider>().SymbolProgressiveStepsCount
        .Select(x => x.Key)
        .ToList();
      _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

      // Taken once at construction, so only actions set on Stop before this provider run inside
      // `OtherActions`. Anything set later wraps or replaces the parallel.
      var stopAction = _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0);

      // Both branches are built lazily, so `HasCollect` reads the response current at Stop entry.
      var parallel = new ParallelAction(new LazyAction(SwitchToDefault),
                                        new LazyAction(() => OtherActions(stopAction)));
      _gameStateMachine.Stop.EnterAction = parallel;
      // Kept so `Break` can end the whole installed Stop action, including the previous Stop
      // action nested in it.
      _finalAction = parallel;
    }

    #endregion .ctor

    #region IBreakeable

    public void Break()
    {
      _finalAction.End();
    }

    #endregion IBreakeable

    #region Utils

    private AbstractIntervalAction SwitchToDefault()
    {
      if (HasCollect())
      {
        return new FuncIntervalAction(() =>
          _logoNode.StateMachine.SendEvent(new ParamEvent<string>("default")));
      }

      return new EmptyIntervalAction(0);
    }

    private AbstractAction OtherActions(AbstractAction stopAction)
    {
      var act = (stopAction ?? new EmptyIntervalAction(0));

      if (HasCollect())
      {
        var goToDefaultAction = new EmptyIntervalAction(_goToDefaultDuration);
        var freeSpinsAgainAction = new EmptyIntervalAction(_goToFreeSpinsAgainDuration);
        var goToFreeSpinsAction = new FuncIntervalAction(() =>
          _logoNode.StateMachine.SendEvent(new ParamEvent<string>("fs")));

        // With the defaults 400 and 1800: the logo goes to "default" at once, the previous Stop
        // action starts after 400, then after a further 1800 the logo gets "fs".
        return new SequenceAction(goToDefaultAction, act, freeSpinsAgainAction, goToFreeSpinsAction);
      }
      return act;
    }

    private bool HasCollect()
    {
      var response = _gameStateMachine.CurrentResponse;
      // A null response, a non-free-spins response, or the spin whose free-spins event is
      // "started" never counts as a collect.
      if (response != null && response.IsFreeSpins
          && response.FreeSpinsInfo.Event != "started")
      {
        List<List<int>> viewReels = _gameStateMachine.CurrentResponse.ViewReels;
        // True if any cell on any reel holds one of the collect icon ids.
        if (viewReels.Any(list => list.Any(icon => _collectIcons.Contains(icon))))
        {
          return true;
        }
      }

      return false;
    }

    #endregion Utils
  }
}
