/*
 * Declares the map view's challenge states node and its challenge view, typed as a base view
 * class.
 */
using Pulse.Scene;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;

namespace Solrivex.FeaturePlugins.FantasticRace.UI {
    public interface IFantasticRaceMapView {
        Node ChallengeStates { get; }
        FantasticRaceUIchallengeFeatureViewBase ChallengeView { get; }
    }
}
