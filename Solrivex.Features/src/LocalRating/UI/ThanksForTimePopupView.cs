/*
 * Wraps the root scene node of the thanks-for-time popup in its generated base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.LocalRating.UI
{
  public class ThanksForTimePopupView : PopupsRateUsPopupthxForTimePopupViewBase
  {
    public ThanksForTimePopupView(Node root)
      : base(root)
    {
    }
  }
}
