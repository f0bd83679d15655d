/*
 * Drives the level-up completion popup. The constructor subscribes the collect and close buttons,
 * and the operation passes the bonus info in through SetupReward. Async initialization fills the
 * current-level text from the challenge manager, refreshing it first if no state is loaded yet.
 * Collect starts the lotto child operation with the stored bonus info, and close starts the skip
 * popup. In both cases this popup's operation completes only after the awaited child start
 * returns.
 */
using Solrivex.Common.Controllers;
using MetroLog;
using Solrivex.Common.Util;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Network.Api.Levelup.Dto;

using System;
using System.Threading.Tasks;

namespace Solrivex.Features.LevelUpChallenge.UI
{
  public class LevelUpChallengeCompleteController : OperationControllerBase<LevelUpChallengeCompleteOperation, LevelUpChallengeCompleteView>
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpChallengeCompleteController");
    private readonly ILevelUpChallengeManager _levelUpChallengeManager;

    /// <summary>
    /// Assigned by SetupReward, which the operation calls right after creating the controller.
    /// ShowLottoOperation forwards it unchanged to the lotto operation.
    /// </summary>
    private LevelUpBonusInfoDTO _bonusInfo;

    public LevelUpChallengeCompleteController(
      LevelUpChallengeCompleteView view,
      LevelUpChallengeCompleteOperation operation, 
      ILevelUpChallengeManager levelUpChallengeManager)
      : base(view, operation)
    {
      _levelUpChallengeManager = levelUpChallengeManager;

      SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, OnCollectClicked);
      SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseClicked);
    }

    public void SetupReward(LevelUpBonusInfoDTO bonusInfo)
    {
      _bonusInfo = bonusInfo;
    }

    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");
    }

    protected override async Task OnInitializeAsync()
    {
      await base.OnInitializeAsync();
      // A refresh is done only when no state exists yet, so a state that was already loaded is
      // reused as is.
      if (_levelUpChallengeManager.State == null)
      {
        await _levelUpChallengeManager.Refresh().ConfigureAwait(false);
      }
      // If State is still null after the refresh, the null-conditional and GetValueOrDefault give
      // the default value of Goal, so the text shows that default instead of throwing.
      View.CurrentLvlTxt.Text = NumberFormatter.Format((_levelUpChallengeManager.State?.Goal).GetValueOrDefault(), 2);
    }

    private async Task OnCollectClicked()
    {
      await ShowLottoOperation().ConfigureAwait(false);
    }

    private async Task OnCloseClicked()
    {
      await ShowSkipPopup().ConfigureAwait(false);
    }

    public async Task ShowLottoOperation()
    {
      Log.Trace("ShowLotto");
      await Operation.Context.StartChildOperation<LevelUpChallengeLottoOperation>(_bonusInfo).ConfigureAwait(false);
      // Completes with VoidType only after the awaited child start returns, so the lotto operation
      // is started before this popup reports done.
      Operation.Complete(VoidType.Value);
    }

    public async Task ShowSkipPopup()
    {
      Log.Trace("ShowSkipPopup");
      await Operation.Context.StartChildOperation<LevelUpChallengeSkipPopupOperation>().ConfigureAwait(false);
      Operation.Complete(VoidType.Value);
    }
  }
}
