/*
 * Adds sharing to the generated win popup view. SharingChecked reads the checkbox's down state,
 * and ShowSharingCheckbox sends "up" to the checkbox and then sets its state on the game context.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.BaseViews.Popups;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeLottoWinView : PopupsLevelUpChallengePopupsLottoFreeWinViewBase
    {
        public LevelUpChallengeLottoWinView(Node root) : base(root)
        {
        }

        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}
