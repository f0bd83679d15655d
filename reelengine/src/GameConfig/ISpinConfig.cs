/*
 * Settings for one kind of spin: spun and no-win reel grids, speeds and directions, start, stop
 * and no-win delays, and blink timing. It also carries its own anticipation and icon value
 * configs.
 */
using System.Collections.Generic;

namespace ReelEngine.GameConfig
{
    public interface ISpinConfig
    {
        List<List<int>> SpinedReels { get; }
        List<List<int>> noWinReels { get; }
        int SpinSpeed { get; }
        int SingleEntitySpinSpeed { get; }
        int CollapseSpinSpeed { get; }
        /// <summary>
        /// Settable, unlike the other speeds.
        /// </summary>
        double SpinSpeedMultiplier { get; set; }
        bool UseAnticipation { get; }
        int[] Directions { get; }
        int AccelerationDuration { get; }
        int SpinStartDelay { get; }
        int SpinStopDelay { get; }
        int NoWinDelay { get; }
        int BlinkDuration { get; }
        int BlinkIterations { get; }
        bool Initialized { get; }
        IAnticipationConfig AnticipationConfig { get; }
        IIconWithValuesConfig IconWithValuesConfig { get; }
    }
}
