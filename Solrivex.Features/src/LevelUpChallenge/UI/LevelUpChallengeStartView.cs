/*
 * Start popup view over its generated base. ShowSharingCheckbox has an empty body, so calling it
 * has no effect.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.BaseViews.Popups;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeStartView : PopupsLevelUpChallengePopupsLevelStartPopupViewBase
    {
        public LevelUpChallengeStartView(Node root) : base(root)
        {
        }

        public void ShowSharingCheckbox(bool sharingDefault)
        {
        }
    }
}
