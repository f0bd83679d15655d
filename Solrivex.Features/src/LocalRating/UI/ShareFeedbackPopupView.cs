/*
 * Wraps the root scene node of the share-feedback popup in its generated base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.LocalRating.UI
{
  public class ShareFeedbackPopupView : PopupsRateUsPopupshareFeedbackPopupViewBase
  {
    public ShareFeedbackPopupView(Node root)
      : base(root)
    {
    }
  }
}
