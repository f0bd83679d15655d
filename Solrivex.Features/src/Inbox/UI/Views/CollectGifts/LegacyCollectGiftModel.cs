/*
 * Gift-feed model for a legacy entry. It carries a price and a standalone flag, passes "0" to the
 * base constructor, and reports the fixed name "Legacy" with empty social and avatar ids.
 */
using Solrivex.Features.Inbox.UI.CollectGifts;

namespace Solrivex.Features.Inbox.UI.Views.CollectGifts
{
    public class LegacyCollectGiftModel : GiftFeedModelBase
    {
        public bool IsStandalone { get; private set; }
        public double Price { get; private set; }

        public LegacyCollectGiftModel(double price, bool isStandalone) : base(@"0")
        {
            Price = price;
            IsStandalone = isStandalone;
        }

        public override string Name => @"Legacy";

        public override string SocialId => string.Empty;

        public override string AvatarId => string.Empty;
    }
}
