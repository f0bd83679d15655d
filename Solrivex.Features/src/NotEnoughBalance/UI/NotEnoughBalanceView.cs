/*
 * Popup view for the not-enough-coins screen. Each setup method runs on the game's context and
 * sends a mode event ("coins", "video" or "piggy") to the _modes state machine. The piggy bank
 * mode also fills in the local price and the saved coins.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;
using System;


namespace Solrivex.Features.NotEnoughBalance.UI
{
	public class NotEnoughBalanceView : PopupsPopupsGetMoreCoinsViewBase
    {
        private readonly IPriceFormatter _priceFormatter;

        public NotEnoughBalanceView(Node root, IPriceFormatter priceFormatter) : base(root)
        {
            _priceFormatter = priceFormatter;
        }

        public void SetupBuyCoinsMode()
        {
            ContextMarshaller.Marshal(Game, () => _modes.SendEventIfNeeded("coins"));
        }

        public void SetupVideoAdsMode()
        {
            ContextMarshaller.Marshal(Game, () => _modes.SendEventIfNeeded("video"));
        }

        public void SetupPiggyBankMode(double coins, PaymentOptionDTO option)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                _modes.SendEventIfNeeded("piggy");
                _priceText.SetupLocalPriceSafe(_priceFormatter, option);
                // Math.Round with no mode rounds half to even, so 1234.6 shows as 1235 and 1234.5
                // as 1234.
                _savingsText.Text = NumberFormatter.Format(Math.Round(coins));
            });
        }
    }
}
