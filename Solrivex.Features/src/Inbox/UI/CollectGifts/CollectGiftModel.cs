/*
 * Holds a received gift, plus the sender's profile if one is given. Name and social id come from
 * that profile when it is set and otherwise from fields stored on the gift.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Common.Util;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public class CollectGiftModel : GiftFeedModelBase
    {
        public GiftDTO Gift { get; set; }
        public UserDTO Sender { get; set; }
        public override string SocialId => Sender != null ? Sender.SocialId : Gift.Sender;
        public override string Name => Sender != null ? UserExtensions.SafeDisplayName(Sender) : Gift.SenderName;
        /// <summary>
        /// Has no fallback on the gift, so it is null when no sender profile is set.
        /// </summary>
        public override string AvatarId => Sender?.Avatar;

        /// <summary>
        /// The gift's Id, turned into a string, becomes the model id.
        /// </summary>
        public CollectGiftModel(GiftDTO gift) : base(gift.Id.ToString())
        {
            Gift = gift;
        }

        public CollectGiftModel(GiftDTO gift, UserDTO sender) : this(gift)
        {
            Sender = sender;
        }
    }
}
