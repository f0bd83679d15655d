/*
 * Shows the album challenge reward popup. The operation hands its reward to the controller when it
 * builds the controller and view, and it handles the back key itself. Back closes the popup,
 * logging the close and resuming balance updates.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.Network.Api.Album.Dto;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class RewardAlbumV6ChallengeOperation : PopupOperation<RewardAlbumV6ChallengeController, RewardAlbumV6ChallengePopup, VoidType>
    {
	private readonly IClientProperties _clientProperties;
	private readonly IAlbumV6ClientEvents _albumClientEvents;
	private readonly AlbumHLRewardDTO _reward;
	private readonly IBalanceUpdater _balanceUpdater;

	public RewardAlbumV6ChallengeOperation(AlbumHLRewardDTO reward, IOperationContext context, IControllerFactory controllerFactory, IClientProperties clientProperties, IAlbumV6ClientEvents albumClientEvents, IBalanceUpdater balanceUpdater) : base(context, controllerFactory)
	{
	    _clientProperties = clientProperties;
	    _albumClientEvents = albumClientEvents;
	    _reward = reward;
	    _balanceUpdater = balanceUpdater;
	}

	protected override bool ManualFogging => true;

	protected override void InitControllerAndView(out RewardAlbumV6ChallengeController controller, out RewardAlbumV6ChallengePopup view)
	{
	    controller = ControllerFactory.Create<RewardAlbumV6ChallengeController, RewardAlbumV6ChallengePopup>(this);
	    view = controller.View;
	    controller.SetupReward(_reward);
	}

	public override bool HandleBackKey()
	{
	    // While the view blocks events, the back key is swallowed without closing.
	    if (View.BlockEvents)
	    {
		return true;
	    }

	    // The share is started without awaiting it, so the popup closes at once;
	    // sharing.shareOnClose defaults to true.
	    if (_clientProperties.Get("sharing.shareOnClose", true))
	    {
		Controller.ShareIfNeeded().ConfigureAwait(false);
	    }
	    // The IsCompleted guard stops a repeated back press from logging or completing twice.
	    if (!IsCompleted)
	    {
		_albumClientEvents.PopupEvent(AlbumV6PopupName.RewardChallenge, AlbumV6PopupEventValue.Closed);
		Complete(VoidType.Value);
		_balanceUpdater.ResumeUpdate(true);
	    }
	    return true;
	}
    }
}
