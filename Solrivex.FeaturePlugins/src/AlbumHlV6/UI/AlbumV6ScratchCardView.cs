/*
 * Scratch-card popup view; it only hands its root node to its base view.
 */
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class AlbumV6ScratchCardView : AlbumHlPopupsScratchCardViewBase
    {
	public AlbumV6ScratchCardView(Node root) : base(root)
	{
	}
    }
}
