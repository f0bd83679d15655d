/*
 * Shows the jackpot popup for this game and picks the popup's jackpot state from the response's
 * jackpot group. `OnPopupShowed` selects that state and plays the configured sound.
 * `BuildPopupAction` highlights the jackpot positions through the complex win line provider, then
 * plays the base popup with the reels faded. When a flash-cash count is configured, the state
 * index comes from how many positions exceed that count. Below that count the popup itself is
 * replaced by an empty action, but the highlight still plays.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
  using System.Collections.Generic;
  using System.Linq;
  using Solrivex.Common.Services;
  using Solrivex.Machines.Slots.Common;
  using Solrivex.Machines.Slots.Common.Popups.Controllers;
  using Solrivex.Machines.Slots.Common.Popups.Views;
  using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
  using Pulse;
  using Pulse.Actions;
  using Pulse.Actions.Interval;
  using Pulse.Events;
  using ReelEngine.Actions;
  using ReelEngine.DefaultGame.GameComponents;
  using ReelEngine.GameComponentsProviders;
  using ReelEngine.NetAPI;

  internal class Game112SelectiveJackPopPopupController : JackPotWinPopupController
  {
    private const string SelectJackpotStateFormat = "jackpot{0}";

    private readonly ReelEngine.GameConfig.IGameConfig _config;
    private readonly ReelEngine.GameComponents.IReelSoundModel _regularSpinSoundModel;
    private readonly IComplexWinLineActionProvider _winLineActionProvider;
    private readonly IFadeReelsProvider _fadeReelsProvider;
    private readonly GameTimeAccelerationProvider _fastSpinsProvider;
    private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
    private readonly SlotSession _slotSession;
    private IClientProperties _clientProperties;
    /// <summary>
    /// When null, the popup state comes from the jackpot symbol id; when set, it is the number of
    /// jackpot positions needed to show the popup.
    /// </summary>
    private int? _countOfFlashCashToTrigger;

    public Game112SelectiveJackPopPopupController(
      JackPotWinPopupView view,
      ServiceContainer container,
      bool stopBackgroundSound,
      bool useTextAnimation,
      int? winPositionsSymbolId,
      string soundName,
      bool updateJackpotAtClose,
      int? countOfFlashCashToTrigger = null)
      : base(
        view,
        container,
        stopBackgroundSound,
        useTextAnimation,
        winPositionsSymbolId,
        soundName,
        updateJackpotAtClose)
    {
      _countOfFlashCashToTrigger = countOfFlashCashToTrigger;
      _clientProperties = container.GetService<IClientProperties>();
      _slotSession = container.GetService<SlotSession>();
      this._config = this.Container.GetService<IGameConfigProvider>().GameConfig;
      this._regularSpinSoundModel = this.Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
      this._winLineActionProvider = this.Container.GetService<IComplexWinLineActionProvider>();
      this._fadeReelsProvider = this.Container.GetService<IFadeReelsProvider>();
      this._fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
      this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
    }

    protected override void OnPopupShowed(ISpinResponse response)
    {
      var jackPot = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == this.JackPotMarker);

      // Without a trigger count the state is named after the symbol id, for example `jackpot7`.
      if (!_countOfFlashCashToTrigger.HasValue)
      {
        if (jackPot != null && jackPot.SymbolId.HasValue)
        {
          this.View.PostEvent(new ParamEvent<string>(string.Format(Game112SelectiveJackPopPopupController.SelectJackpotStateFormat, jackPot.SymbolId)));
        }
      }
      else
      {
        if (jackPot != null && jackPot.Positions != null)
        {
          var jackpotPositionsCount = jackPot.Positions.Count;
          // Positions beyond the trigger count select the state, clamped to 0..4. With a trigger
          // of 3: 5 positions give `jackpot2`, 2 give `jackpot0`, and 10 give `jackpot4`.
          var targetIndex = System.Math.Min(System.Math.Max(0, jackpotPositionsCount - (_countOfFlashCashToTrigger ?? 0)), 4);
          View.PostEvent(new ParamEvent<string>(string.Format(Game112SelectiveJackPopPopupController.SelectJackpotStateFormat, targetIndex)));
        }
      }

      if (!string.IsNullOrEmpty(this._soundName))
      {
        // Stopping before playing restarts the sound if it is already running.
        var channel = this._reelsSoundModel.GetSoundInstance(this._soundName);
        channel.Stop("");
        channel.Play("");
      }
    }

    protected override AbstractAction BuildPopupAction(ISpinResponse response)
    {
      var jackPot = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == this.JackPotMarker);

      // Without jackpot positions there is nothing to highlight or show.
      if (jackPot == null || jackPot.Positions == null || jackPot.Positions.Count == 0)
      {
        return new EmptyIntervalAction(0);
      }

      var clientPropertyEnabled = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);

      // For game ids outside this list, fast spins during auto or free spins skip the whole
      // jackpot sequence unless the `features.newFastSpinLogic.Enabled` client property is on.
      if (_slotSession.GameId != "48" 
            && _slotSession.GameId != "53" 
            && _slotSession.GameId != "58" 
            && _slotSession.GameId != "61"
            && _slotSession.GameId != "88" 
            && _fastSpinsProvider.IsFastSpinsActive 
            && !clientPropertyEnabled 
            && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
      {
        return new EmptyIntervalAction(0);
      }

      // The first win position's symbol id overrides the jackpot group's id, which itself defaults
      // to 0.
      var positionsToShowResponse = response.WinPositions?.FirstOrDefault();
      var symbolId = jackPot.SymbolId ?? 0;

      if (positionsToShowResponse != null)
      {
        symbolId = positionsToShowResponse.SymbolId;
      }

      // Feeds the provider no lines and a single win position made of the jackpot cells, so its
      // `SpecialLineAction` highlights only those cells.
      this._winLineActionProvider.Update(
        this._regularSpinSoundModel,
        new List<Line>(),
        response.ViewReels,
        new List<ReelWinPostion>()
        {
          new ReelWinPostion()
          {
            // Null positions become 0.
            Positions = jackPot.Positions.Select(p => p ?? 0).ToList(),
            SymbolId = symbolId
          }
        },
        null,
        this._config.RegularSpinConfig);

      AbstractAction popupAction;

      if (_countOfFlashCashToTrigger.HasValue && jackPot != null && jackPot.Positions.Count < _countOfFlashCashToTrigger)
      {
        popupAction = new EmptyIntervalAction(0);
      }
      else
      {
        popupAction = base.BuildPopupAction(response);
      }

      // The fade wraps both the highlight and the popup, and is turned off only after the popup
      // action ends.
      return new SequenceAction(
        new FuncIntervalAction(() => this._fadeReelsProvider.EnableFade(true)),
        this._winLineActionProvider.SpecialLineAction ?? new EmptyIntervalAction(0),
        popupAction,
        new FuncIntervalAction(() => this._fadeReelsProvider.EnableFade(false)));
    }
  }
}
