/*
 * Adds a single OkBtn button node to the inbox item view, as ICashInVegasInboxView does.
 */
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.Inbox {
    public interface IFantasticRaceInboxView : IInBoxItemView {
        ButtonNode OkBtn { get; }
    }
}
