/*
 * Supplies interval actions that start and stop win-line sounds.
 */
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Node = Pulse.Scene.Node;
using AbstractIntervalAction = Pulse.Actions.Interval.AbstractIntervalAction;

namespace ReelEngine.GameComponentsProviders
{
    public interface ICustomWinLinesSoundActionProvider
    {
        /// <summary>
        /// The win lines argument is optional and defaults to null when omitted.
        /// </summary>
        void UpdateActions(List<Line> winLines = null);

        AbstractIntervalAction StartWinLinesSoundAction { get; }
        AbstractIntervalAction StopWinLinesSoundAction { get; }
    }
}
