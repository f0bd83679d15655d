/*
 * Info popup view that only passes its root node to the base popup view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    public class SpinnerWinnerInfoView : PopupsSweepstakesV2PopupsInfoViewBase
    {
        public SpinnerWinnerInfoView(Node root) : base(root)
        {
        }
    }
}
