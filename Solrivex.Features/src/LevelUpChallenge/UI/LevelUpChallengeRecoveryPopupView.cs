/*
 * Recovery popup view over its generated base. ShowSharingCheckbox has an empty body, so calling
 * it does nothing.
 */
using Solrivex.BaseViews.Popups;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeRecoveryPopupView : PopupsLevelUpChallengePopupsRecoveryPopupViewBase
    {
        public LevelUpChallengeRecoveryPopupView(Node root) : base(root)
        {
        }

        public void ShowSharingCheckbox(bool sharingDefault)
        {
        }
    }
}
