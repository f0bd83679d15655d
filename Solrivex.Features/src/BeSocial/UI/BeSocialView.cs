/*
 * Popup view that shows formatted reward amounts and can raise an iOS event on its root node.
 */
using Pulse;
using Pulse.Scene;

using Solrivex.Common.Util;

namespace Solrivex.Features.BeSocial.UI
{
    public class BeSocialView : Solrivex.BaseViews.Popups.PopupsPopupsBeSocialBenefitsViewBase
    {
        public BeSocialView(Node root) : base(root)
        {
        }
        
        public void SetCoinsReward(double reward)
        {
            _getCoinsText.Text = NumberFormatter.FormatLongCoins(reward);
        }

        public void SetLoyaltyReward(int loyaltyReward)
        {
            _loyaltyPointsText.Text = NumberFormatter.Format(loyaltyReward, 2);
        }

        public void DisplayIosIdfaWarning()
        {
            // Marshalled onto the game's context because the controller calls this after an await
            // that may leave that context.
            ContextMarshaller.Marshal(Game, () => _root.SendEvent("iOS"));
        }
    }
}
