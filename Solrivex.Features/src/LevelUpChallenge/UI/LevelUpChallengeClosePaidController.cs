/*
 * Keeps the bonus info passed to SetupReward, fills the multiplier, local price and maximum win
 * texts from it on initialization, and ends its operation with a yes or no answer. The buy and
 * close buttons are wired in the constructor, and each one only completes the operation. No
 * purchase or balance change happens here, because the caller receives only the boolean choice.
 */
using Solrivex.Common.Controllers;
using MetroLog;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Levelup.Dto;

using System;
using System.Threading.Tasks;

namespace Solrivex.Features.LevelUpChallenge.UI
{
  /// <summary>
  /// Shows the paid multiplier, price and maximum win, and reports whether the player chose to buy.
  /// </summary>
  public class LevelUpChallengeClosePaidController : OperationControllerBase<LevelUpChallengeClosePaidOperation, LevelUpChallengeClosePaidView>
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpChallengeClosePaidController");
    private readonly IBalanceUpdater _balanceUpdater;
    private readonly IAuthorizationHolder _authorizationHolder;
    private readonly IAppSettings _appSettings;
    private readonly ISharingManager _sharingManager;
    private readonly ILevelUpChallengeManager _levelUpChallengeManager;
    private readonly IPriceFormatter _priceFormatter;

    /// <summary>
    /// Set only through SetupReward, and OnInitialize reads it with no null check, so SetupReward
    /// has to run before initialization.
    /// </summary>
    private LevelUpBonusInfoDTO _bonusInfo;

    public LevelUpChallengeClosePaidController(
      LevelUpChallengeClosePaidView view,
      LevelUpChallengeClosePaidOperation operation,
      IBalanceUpdater balanceUpdater,
      IAuthorizationHolder authorizationHolder,
      IAppSettings appSettings,
      ILevelUpChallengeManager levelUpChallengeManager,
      IPriceFormatter priceFormatter)
      : base(view, operation)
    {
      _balanceUpdater = balanceUpdater;
      _authorizationHolder = authorizationHolder;
      _appSettings = appSettings;
      _levelUpChallengeManager = levelUpChallengeManager;
      _priceFormatter = priceFormatter;

      // The remove lambda is passed next to the add lambda, so the base class gets what it needs
      // to detach the handler again.
      SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, async () => await OnBuyClicked());
      SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, async () => await OnCloseClicked());
    }

    protected override void OnInitialize()
    {
      // Missing multiplier or coin values show as 0 instead of failing.
      View.MultiplierTxt.Text = NumberFormatter.Format(_bonusInfo.MaxPaidMultiplier ?? 0, 2);
      // The price comes from the payment option inside the wrapper, so both the wrapper and its
      // option must be present when this runs.
      View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, _bonusInfo.PaymentOptionWrapper.PaymentOption);
      View.WinTxt.Text = NumberFormatter.Format(_bonusInfo.MaxPaidCoins ?? 0, 2);
    }

    private async Task OnBuyClicked()
    {
      // True tells the caller that the player chose to buy, and the operation result is the only
      // output of this popup.
      Operation.Complete(true);
    }

    private async Task OnCloseClicked()
    {
      // Closing completes with false, which the caller reads as declining the paid multiplier.
      Operation.Complete(false);
    }

    public void SetupReward(LevelUpBonusInfoDTO bonusInfo)
    {
      _bonusInfo = bonusInfo;
    }
  }
}
