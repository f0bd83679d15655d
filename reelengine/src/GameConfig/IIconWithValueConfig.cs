/*
 * Settings for one icon that carries values: a bet multiplication flag, state and position flags,
 * allowed states and values.
 */
using System.Collections.Generic;

namespace ReelEngine.GameConfig
{
    public interface IIconWithValueConfig
    {
        bool ShouldBeMultipliedByBet { get; }
        bool UseSubTypeForState { get; }
        bool UsePositionsWin { get; }
        List<string> PossibleIconStates { get; }
        List<double> Values { get; }
    }
}
