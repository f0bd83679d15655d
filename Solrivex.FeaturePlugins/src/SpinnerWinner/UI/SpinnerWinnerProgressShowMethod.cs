/*
 * Each Description uses nameof, so its string always equals the member name and changes with any
 * rename.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    public enum SpinnerWinnerProgressShowMethod
    {
        [Description(nameof(CountDownFromGoal))]
        CountDownFromGoal,

        [Description(nameof(ShowGoal))]
        ShowGoal,

        [Description(nameof(ShowProgress))]
        ShowProgress
    }
}
