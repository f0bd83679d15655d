/*
 * An inbox reward item that exposes a coins text node, a gifts node with two numbered holders, and
 * a settable FeatureType.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.Features.InboxReward
{
    public interface IInboxRewardView : IInBoxItemView
    {
        BitmapTextNode CoinsText { get; }
        Node Gifts { get; }
        Node GiftHolder_0 { get; }
        Node GiftHolder_1 { get; }
        System.Type FeatureType { get; set; }
    }
}
