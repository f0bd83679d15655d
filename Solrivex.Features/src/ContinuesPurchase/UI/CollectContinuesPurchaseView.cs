/*
 * Fills the collect popup's reward texts from the collect response and the VIP multiplier, and
 * gives the collect button's center as the point where coins start.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.ContinuesPurchase.Services;
using Solrivex.Network.Api.Payment.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.ContinuesPurchase.UI
{
    public class CollectContinuesPurchaseView : ContinuesPurchaseSellectionViewBase
    {
        public CollectContinuesPurchaseView(Node root) : base(root)
        {
        }
        
        public Vector2D GetCollectBtnPosition(bool lastCard, int currentCardIndex)
        {
            return _collectBtn.GetNodeCenter();
        }

        public void SetupReward(CardConfig cardConfig, ContinuesPurchaseCollectResponse collectResponse, double multiplier)
        {
            // Any multiplier within 0.001 of 1.0 counts as no multiplier and switches to the
            // win-without-multiplier state.
            var isNullOrOne = System.Math.Abs(multiplier - 1.0) < 0.001;
            if (isNullOrOne)
            {
                WinStates_win_no_mult_Sync(true);
            }
            
            _tierBonusText.Text = NumberFormatter.Format(multiplier);
            
            var usdWin = collectResponse.ContinuesPurchaseRewardData.AmountUsd.GetValueOrDefault();
            _usdWinText.Text = NumberFormatter.FormatMoney(usdWin);

            var bonusCoinsFromCard = collectResponse.ContinuesPurchaseRewardData.AmountCoins.GetValueOrDefault();
            _bonusPrisText.Text = NumberFormatter.Format(bonusCoinsFromCard);
            
            // Removes the VIP bonus from the card's coins: 10000 coins with multiplier 2 give
            // 5000.
            var normalCoinsWin = System.Math.Round(bonusCoinsFromCard / multiplier);
            _coinsWinText.Text = NumberFormatter.FormatCoinsShort(normalCoinsWin, false);
            
            // Coins per dollar before the bonus: 5000 coins for 5 USD gives a displayed rate of
            // 1000.
            var rate = normalCoinsWin / usdWin;
            
            _usdRateText.Text = NumberFormatter.Format(System.Math.Round(rate));
        }
    }
}
