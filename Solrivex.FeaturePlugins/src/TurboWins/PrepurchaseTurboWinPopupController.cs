/*
 * Shows the sum of lost turbo wins from the shared holder once the popup starts, and ends its
 * operation with a boolean chosen by the button pressed. Both button events are wired through the
 * base helper, which receives the remove delegate as well as the add delegate.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.TurboWins;
using Solrivex.Network.Api.Common.Dto;
using System;

namespace Solrivex.FeaturePlugins.TurboWins
{
	/// <summary>
	/// Shows the coins lost without a booster; the result is true for boost, false for close.
	/// </summary>
	public class PrepurchaseTurboWinPopupController : OperationControllerBase<ShowPrepurchaseTurboWinPopupOperation, PrepurchaseTurboWinPopup>
	{
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly TurboWinHolder _turboWinHolder;

        public PrepurchaseTurboWinPopupController(PrepurchaseTurboWinPopup view, ShowPrepurchaseTurboWinPopupOperation operation, IFlowCoordinator flowCoordinator, TurboWinHolder turboWinHolder) : base(view, operation)
        {
            _flowCoordinator = flowCoordinator;
            _turboWinHolder = turboWinHolder;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
        
            // Close and boost are wired separately, and each completes the operation with a
            // different value.
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, OnCloseBtnClicked);
            SetupActionEventHandler(act => View.BoostBtnClicked += act, act => View.BoostBtnClicked -= act, OnBoostBtnClicked);

            // TurboWinInfo or its Value may be null, and then info is null too.
            var info = _turboWinHolder.TurboWinInfo?.Value;
            // Rounded to whole coins; missing info shows 0.
            var coins = Math.Round(info?.SumOfLostTurboWins ?? 0);
            // Math.Round uses banker's rounding by default, so 1234.6 shows as 1235 but 2.5 shows
            // as 2.
            View.Win_coins.Text = NumberFormatter.Format(coins);
        }

        private void OnBoostBtnClicked()
        {
            Operation.Complete(true);
        }

        private void OnCloseBtnClicked()
        {
            Operation.Complete(false);
        }
    }
}
