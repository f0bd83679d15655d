/*
 * Wraps the root scene node of the paid-close level-up popup in its generated base view class.
 */
using Solrivex.BaseViews.Popups;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Features.LevelUpChallenge.UI
{
  public class LevelUpChallengeClosePaidView : PopupsLevelUpChallengePopupsClosePaidPopupViewBase
  {
    public LevelUpChallengeClosePaidView(Node root)
      : base(root)
    {
    }

    public void ShowSharingCheckbox(bool sharingDefault)
    {
    }
  }
}
