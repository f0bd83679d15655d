using Solrivex.Features.Inapps.UI;

namespace Solrivex.FeaturePlugins.XmasMagic.Inbox
{
    /// <summary>
    /// The daily gift inbox item; its button collects the daily bonus.
    /// </summary>
    public interface IXmasMagicInboxView : IInBoxItemView
    {
    }
}
