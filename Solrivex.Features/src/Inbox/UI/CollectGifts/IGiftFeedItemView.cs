/*
 * Exposes a gift feed item's button position and its GiftFeedModelBase data.
 */
using Pulse;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public interface IGiftFeedItemView
    {
        Vector2D ButtonPosition { get; }
        GiftFeedModelBase Data { get; }
    }
}
