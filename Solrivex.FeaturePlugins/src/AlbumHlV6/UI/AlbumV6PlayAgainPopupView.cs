/*
 * Play-again popup view; it adds nothing to its base and only passes the root node on.
 */
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
  public class AlbumV6PlayAgainPopupView : AlbumHlPopupsPlayAgainViewBase
  {
    public AlbumV6PlayAgainPopupView(Node root)
      : base(root)
    {
    }
  }
}
