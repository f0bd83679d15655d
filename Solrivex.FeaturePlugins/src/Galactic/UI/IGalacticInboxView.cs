/*
 * Galactic inbox item view that adds an OK button.
 */
using Pulse.Scene;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public interface IGalacticInboxView : IInBoxItemView
    {
        ButtonNode OkBtn { get; }
    }
}
