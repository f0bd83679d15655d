/*
 * Popup view that shows a collected gift's amount together with the VIP tier multiplier. SetSum
 * picks the tier states and shows both the base amount and the collected sum; the base amount is
 * the collected sum divided by the multiplier and floored. It then writes the multiplier text and
 * shifts the base amount left by that text's width, unless the state is plain "tier_0".
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.SocialGifts
{
    public class GiftCollectedView : PopupsPopupsCouponCollectedViewBase
    {
        public GiftCollectedView(Node root) : base(root)
        {
        }

        public Vector2D CollectBtnPosition => _collectBtn.GetNodeCenter();

        public void SetSum(double sumCollected, int tierIndex, double benefit)
        {
            // Tier 0 with a multiplier that differs from 1 by at least 0.0001 becomes
            // "tier_0_promo"; tier 2 gives "tier_2", and tier 0 with exactly 1 gives "tier_0".
            var resultTierState = tierIndex == 0 && Math.Abs(1d - benefit) >= 0.0001 ? "tier_0_promo" : $"tier_{tierIndex}";

            ContextMarshaller.Marshal(Game, () =>
            {
                _resultStates.SendEvent(resultTierState);
                _tierStates.SendEvent("tier_" + tierIndex);
            });

            // With a sum of 300 and a multiplier of 1.5, the view shows 200 and 300 and the text
            // "X1.5".
            var total = sumCollected / benefit;
            _coinsText.Text = NumberFormatter.Format(Math.Floor(total), 2).ToString();
            _resultCoinsText.Text = NumberFormatter.Format(sumCollected, 2).ToString();

            var text = _resultStates.FindById<TextRendererNode>("MultiplierText_" + tierIndex);
            text.Text = "X" + benefit;
            
            if (resultTierState != "tier_0")
            {
                var length = text.TextLineRenderer.TextBounds.Width;
                _coinsText.TransformModel.Position = new Vector2D(_coinsText.TransformModel.Position.X - length, _coinsText.TransformModel.Position.Y);
            }
        }
    }
}
