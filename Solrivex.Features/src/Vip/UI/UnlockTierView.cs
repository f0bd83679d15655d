/*
 * Tier-unlock view whose two update methods run their work through ContextMarshaller with Game
 * before touching scene nodes. SetupUnlockInfo sends a tier event to the root, such as tier_3 for
 * index 3, and writes the local price from the unlock info. ShowUnlock sends the matching
 * animation event, such as tier_3_anim.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Contribution.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
    public class UnlockTierView : VIPUnlockTierViewBase
    {
        private readonly IPriceFormatter _priceFormatter;

        public UnlockTierView(Node root, IPriceFormatter priceFormatter) : base(root)
        {
            _priceFormatter = priceFormatter;
            
        }

        public void SetupUnlockInfo(int tierIndex, TierUnlockInfoDTO unlockInfo)
        {
            ContextMarshaller.Marshal(Game,
                () =>
                {
                    var evtName = $"tier_{tierIndex}";
                    _root.SendEventIfNeeded(evtName);
                    _unlockPriceText.SetupLocalPriceSafe(_priceFormatter, unlockInfo);                                       
                });
        }

        public void ShowUnlock(int tierIndex)
        {
            ContextMarshaller.Marshal(Game,
                () =>
                {
                    var evtParam = $"tier_{tierIndex}_anim";
                    _root.SendEventIfNeeded(evtParam);
                });
        }
    }
}
