/*
 * Wraps the inbox item's scene node in its generated base view and implements IInBoxItemView by
 * adding a ButtonClicked event and a settable Priority.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.Features.LevelUpChallenge.UI
{
  public class LevelUpChallengeCompletedInboxView : PopupsLevelUpChallengeItemsLevelUpChallenge_inboxViewBase, IInBoxItemView
  {
    public LevelUpChallengeCompletedInboxView(Node root)
      : base(root)
    {
    }

    public event Action ButtonClicked;

    public int Priority { get; set; }
  }
}
