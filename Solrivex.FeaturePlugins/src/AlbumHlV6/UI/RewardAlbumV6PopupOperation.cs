/*
 * Opens the album reward popup for a given album and reward, passing both to the controller when
 * it is built. The back key closes the popup much as collecting does. Sharing is not awaited, and
 * it also depends on the sharing.shareOnClose property.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Album.Dto;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class RewardAlbumV6PopupOperation : PopupOperation<RewardAlbumV6PopupController, RewardAlbumV6Popup, VoidType>
    {
	private readonly AlbumHLDTO _album;
	private readonly IClientProperties _clientProperties;
	private readonly IAlbumV6ClientEvents _albumClientEvents;
	private readonly AlbumHLRewardDTO _reward;
	private readonly IBalanceUpdater _balanceUpdater;

	public RewardAlbumV6PopupOperation(AlbumHLDTO album, AlbumHLRewardDTO reward, IOperationContext context, IControllerFactory controllerFactory, IClientProperties clientProperties, IAlbumV6ClientEvents albumClientEvents, IBalanceUpdater balanceUpdater) : base(context, controllerFactory)
	{
	    _album = album;
	    _clientProperties = clientProperties;
	    _albumClientEvents = albumClientEvents;
	    _reward = reward;
	    _balanceUpdater = balanceUpdater;
        }

	protected override bool ManualFogging => true;

	protected override void InitControllerAndView(out RewardAlbumV6PopupController controller, out RewardAlbumV6Popup view)
	{
	    controller = ControllerFactory.Create<RewardAlbumV6PopupController, RewardAlbumV6Popup>(this);
	    view = controller.View;
	    controller.SetupReward(_album, _reward);
	}

	public override bool HandleBackKey()
	{
	    // While the view blocks events, the back key is swallowed.
	    if (View.BlockEvents)
	    {
		return true;
	    }

	    if (_clientProperties.Get("sharing.shareOnClose", true))
	    {
		// Started without awaiting, so completion does not wait for the share.
		Controller.ShareIfNeeded().ConfigureAwait(false);
	    }
	    // Guarded so repeated back presses log and complete once; the gift refresh starts without
	    // awaiting after balance updates resume.
	    if (!IsCompleted)
	    {
		_albumClientEvents.PopupEvent(AlbumV6PopupName.RewardAlbum, AlbumV6PopupEventValue.Closed, _album.Id.GetValueOrDefault().ToString());
                Complete(VoidType.Value);
		_balanceUpdater.ResumeUpdate(true);
		Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
	    return true;
	}
    }
}
