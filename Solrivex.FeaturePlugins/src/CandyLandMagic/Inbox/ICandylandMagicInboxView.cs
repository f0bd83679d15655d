using Solrivex.Features.Inapps.UI;

namespace Solrivex.FeaturePlugins.CandylandMagic.Inbox
{
    /// <summary>
    /// The daily free-chip inbox item; its button collects the bonus.
    /// </summary>
    public interface ICandylandMagicInboxView : IInBoxItemView
    {
    }
}
