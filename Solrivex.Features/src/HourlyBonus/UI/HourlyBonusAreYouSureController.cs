/*
 * Fills the are-you-sure popup shown when the paid hourly bonus game is closed, and reports the
 * player's choice: OK completes the operation with true, close completes it with false. SetInfo
 * must be called before initialization, because OnInitializeAsync reads the bonus info for the
 * price, the maximum paid bonus and the multiplier. The popup operation calls SetInfo right after
 * creating the controller.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.HourlyBonus.UI
{
    public class HourlyBonusAreYouSureController : OperationControllerBase<HourlyBonusAreYouSurePopupOperation, HourlyBonusAreYouSureView>
    {
        private readonly IPriceFormatter _priceFormatter;
        private HourlyBonusInfoDTO _info;

        public HourlyBonusAreYouSureController(HourlyBonusAreYouSureView view, HourlyBonusAreYouSurePopupOperation operation, IPriceFormatter priceFormatter) : base(view, operation)
        {
            _priceFormatter = priceFormatter;
        }

        protected override async Task OnInitializeAsync()
        {
            SetupActionEventHandler(act => View.OkBtnClicked += act, act => View.OkBtnClicked -= act, OkBtnClicked);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseBtnClicked);

            View.Root_show();

            var option = _info.PaymentOption.PaymentOption;

            // The store product is cached before the price text is set from it.
            await _priceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId).ConfigureAwait(false);
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, option);
            // Missing values display as zero through GetValueOrDefault.
            View.CoinsTxt.Text = NumberFormatter.Format(_info.MaxPaidBalanceBonus.GetValueOrDefault());
            View.MoreTxt.Text = NumberFormatter.Format(_info.Config.PurchasedGameConfig.Multiplier.GetValueOrDefault());
        }

        private void CloseBtnClicked()
        {
            Operation.Complete(false);
        }

        private void OkBtnClicked()
        {
            Operation.Complete(true);
        }

        public void SetInfo(HourlyBonusInfoDTO info)
        {
            _info = info;
        }
    }
}
