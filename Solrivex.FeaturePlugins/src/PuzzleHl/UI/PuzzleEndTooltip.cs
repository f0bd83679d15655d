/*
 * Wraps a tooltip base view and satisfies the timer-view interface, returning null for its
 * timer-state node.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    using FeaturePlugins.PuzzleHl.BaseViews;
    using Pulse.Scene;

    public class PuzzleEndTooltip : PuzzleHl_panel_oldTooltipEndViewBase, IPuzzleHlTimerView
    {
        public PuzzleEndTooltip(Node root)
            : base(root)
        {
        }

        public Node TimerStates => null;
    }
}
