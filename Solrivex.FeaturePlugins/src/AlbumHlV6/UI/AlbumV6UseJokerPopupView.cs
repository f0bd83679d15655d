/*
 * Use-joker popup view; it only hands its root node to its base view.
 */
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class AlbumV6UseJokerPopupView : AlbumHlPopupsJokerPopupViewBase
    {
	public AlbumV6UseJokerPopupView(Node root) : base(root)
	{
	}
    }
}
