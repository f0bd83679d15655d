/*
 * Gift feed entry with the fixed name "Gaby", empty social and avatar ids, a price and a
 * standalone flag; the only constructor passes the id "0" to the base.
 */
using Solrivex.Common.Util;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public class GabyCollectGiftModel : GiftFeedModelBase
    {
        public double Price { get; private set; }
        public override string Name => "Gaby";
        public override string SocialId => string.Empty;
        public override string AvatarId => string.Empty;
        public bool IsStandalone { get; private set; }

        public GabyCollectGiftModel(double price, bool isStandalone) : base("0")
        {
            Price = price;
            IsStandalone = isStandalone;
        }
    }
}
