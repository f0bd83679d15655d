/*
 * Three outcomes, numbered 0 to 2 by declaration order, with no Description strings.
 */
using System.Collections.Concurrent;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Pulse.Scene;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public enum SnakesNoRollsResult
    {
        Close,
        Buy,
        Slot
    }
}
