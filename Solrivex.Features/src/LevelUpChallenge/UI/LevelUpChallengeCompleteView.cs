/*
 * Wraps the root scene node of the level-up completion popup in its generated base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.LevelUpChallenge.UI
{
  public class LevelUpChallengeCompleteView : PopupsLevelUpChallengePopupsLevelCompletePopupViewBase
  {
    public LevelUpChallengeCompleteView(Node root)
      : base(root)
    {
    }
  }
}
