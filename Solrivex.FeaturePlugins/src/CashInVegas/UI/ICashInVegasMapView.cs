/*
 * Declares the four tooltip directions, Up through Right as 0 to 3 by enum order, and the map view
 * contract that exposes challenge nodes and a ChallengeChipClicked event.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI {
    public enum CashInVegasChallengeTooltipDirection {
        Up,
        Down,
        Left,
        Right,
    }

	public interface ICashInVegasMapView {
        Pulse.Scene.Node ChallengePositionStates { get; }
        ButtonNode ChallengeChipAnimStates { get; }
        Node ChallengeTimerStates { get; }
        ColorCorrectionNode Chip_type { get; }
        Node IndicatorChallenge { get; }
        BitmapTextNode IndicatorChallengevalue { get; }
        event Action<int> ChallengeChipClicked;
        /// <summary>
        /// Keyed by int, the same type the ChallengeChipClicked event carries.
        /// </summary>
        Dictionary<int, CashInVegasChallengeTooltipDirection> ChallengeTooltipDirections { get; }
    }
}
