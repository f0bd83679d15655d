/*
 * Reward popup view that adds the album cover to its holder and controls the sharing checkbox,
 * making scene changes on the game context.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Pulse;
using Pulse.Scene;
using Solrivex.Network.Api.Album.Dto;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class RewardAlbumV6Popup : AlbumHlPopupsAlbumRewardViewBase
    {
	private readonly IAlbumViewFactory _albumViewFactory;

	public RewardAlbumV6Popup(Node root, IAlbumViewFactory albumViewFactory) : base(root)
	{
	    _albumViewFactory = albumViewFactory;
	}

	public bool SharingChecked => ShareChb.Down;

	public void ShowSharingCheckbox(bool sharingDefault)
	{
	    // Queued on the game context: the checkbox is first reset to its up state, then its Down
	    // flag is set to the default.
	    ContextMarshaller.MarshalAsync(Game, () =>
	    {
		ShareChb.SendEvent("up");
		ShareChb.Down = sharingDefault;
	    });
	}

        public void SetupAlbum(AlbumHLDTO album) 
	{
	    var cover = _albumViewFactory.CreateCover(album);
	    cover.Initialize();
	    ContextMarshaller.Marshal(Game, () => AlbumHolder.AddChild(cover));
	}
    }
}
