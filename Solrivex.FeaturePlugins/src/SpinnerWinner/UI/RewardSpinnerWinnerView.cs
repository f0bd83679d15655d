using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    /// <summary>
    /// The campaign complete popup's scene; the controller fills it.
    /// </summary>
    public class RewardSpinnerWinnerView : PopupsSweepstakesV2PopupsCompleteViewBase
    {
        public RewardSpinnerWinnerView(Node root) : base(root)
        {
        }
    }
}
