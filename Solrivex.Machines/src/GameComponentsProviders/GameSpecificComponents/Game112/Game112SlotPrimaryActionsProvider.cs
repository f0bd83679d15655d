/*
 * Decides the win line action after a spin. It feeds lines, simple win positions and special
 * symbol groups to the complex win line provider, and returns that provider's `WinLineAction`. An
 * empty action is returned when nothing qualifies.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
  using System.Linq;
  using Pulse;
  using Pulse.Actions;
  using Pulse.Actions.Interval;
  using ReelEngine.GameComponentsProviders;
  using ReelEngine.NetAPI;

  public class Game112SlotPrimaryActionsProvider : reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation.SlotPrimaryActionsProvider
  {
    public Game112SlotPrimaryActionsProvider(ServiceContainer c) : base(c)
    {
    }

    public override AbstractAction GetWinLinesAction()
    {
      var complexWinLineActionProvider = this.Container.GetService<IComplexWinLineActionProvider>();

      ISpinResponse response = _stateMachine.CurrentResponse;

      var wins = _winLinesConverter.GetWinLines(response.ReelState);
      var lineWins = _winPositionsConverter.GetSimpleWinPositions(response.ReelState);
      var winPositions = response.SpecialSymbolGroups;

      // A spin qualifies with any line win, any simple win position, any substitute type, or a
      // `QuickHit` special group. A `QuickHit` group alone is enough even without line wins.
      if (wins != null && wins.Count > 0 || lineWins != null && lineWins.Count > 0 || _winPositionsConverter.HasSubstituteTypes(response.ReelState) || winPositions != null && winPositions.Any(spec => spec.Type == "QuickHit"))
      {
        complexWinLineActionProvider.Update(_regularSpinSoundModel, wins, response.ViewReels, lineWins, response.SpecialSymbolGroups, _config.RegularSpinConfig);
        // The provider must be updated before `WinLineAction` is read, since the action reflects
        // the last update.
        return complexWinLineActionProvider.WinLineAction;
      }

      return new EmptyIntervalAction(0);
    }
  }
}
