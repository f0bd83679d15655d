/*
 * Skip popup view that adds nothing beyond its generated base and the root-node constructor.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.BaseViews.Popups;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeSkipPopupView : PopupsLevelUpChallengePopupsLottoSkipPopupViewBase
    {
        public LevelUpChallengeSkipPopupView(Node root) : base(root)
        {
        }        
    }
}
