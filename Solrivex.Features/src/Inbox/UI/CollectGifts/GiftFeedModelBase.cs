/*
 * Abstract base for gift feed entries: it adds a display name, a social id and an avatar id to the
 * icon model and passes the id through to it.
 */
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public abstract class GiftFeedModelBase : IconModelBase
    {
        public abstract string Name { get; }
        public abstract string SocialId { get; }
        public abstract string AvatarId { get; }

        protected GiftFeedModelBase(string id) : base(id)
        {
        }
    }
}
