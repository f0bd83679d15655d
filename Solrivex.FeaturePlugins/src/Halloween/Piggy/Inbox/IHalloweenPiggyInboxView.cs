using Solrivex.Features.Inapps.UI;

namespace Solrivex.FeaturePlugins.Halloween.Piggy.Inbox
{
    /// <summary>
    /// The piggy offer row in the inbox; its button starts the purchase.
    /// </summary>
    public interface IHalloweenPiggyInboxView : IInBoxItemView
    {
    }
}
