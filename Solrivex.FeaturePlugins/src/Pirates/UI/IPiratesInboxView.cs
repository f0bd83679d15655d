using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    /// <summary>
    /// The daily cannonballs row in the inbox.
    /// </summary>
    public interface IPiratesInboxView : IInBoxItemView
    {
        ButtonNode OkBtn { get; }
    }
}
