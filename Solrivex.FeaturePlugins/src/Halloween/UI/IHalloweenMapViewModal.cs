/*
 * Contract for a Halloween map view. It exposes challenge position, chip, timer and indicator
 * nodes, a click event that passes an int, and tooltip directions keyed by int.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Utils;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public enum HalloweenChallengeTooltipDirection
    {
        Up,
        Down,
        Left,
        Right,
    }

    public interface IHalloweenMapView
    {
        event Action <int> ChallengeChipClicked;

        Node         ChallengePositionStates { get; }
        ButtonNode   ChallengeChipAnimStates { get; }
        Node         ChallengeTimerStates { get; }
        ColorCorrectionNode Chip_type { get; }

        Node IndicatorChallenge               { get; }
        BitmapTextNode IndicatorChallengevalue { get; }

        Dictionary<int, HalloweenChallengeTooltipDirection> ChallengeTooltipDirections { get; }
    }
}
