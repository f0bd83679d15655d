/*
 * Controls the album completion reward popup. SetupReward must supply the album and the reward
 * before initialization. Initialization logs the display, shows the coin prize and the album
 * cover, and shows the sharing checkbox only when sharing is possible. Collecting may share, then
 * logs, completes the operation, resumes balance updates and refreshes friend gifts. The share and
 * celebrate steps are public because the operation's back-key path calls them too.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.Services;
using System.Net.Http;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.FeaturePlugins.AlbumHlV6.UI;
using Solrivex.Features;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.TopPanel;
using Solrivex.Network;
using Solrivex.Network.Api.Album;
using Solrivex.Network.Api.Album.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Newtonsoft.Json;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.Social;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class RewardAlbumV6PopupController : OperationControllerBase<RewardAlbumV6PopupOperation, RewardAlbumV6Popup>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WinterHeadlineBoardWinController");

	private readonly IAlbumV6ClientEvents _albumClientEvents;
	private readonly IBalanceUpdater _balanceUpdater;
	private readonly IAuthorizationHolder _authorizationHolder;
	private readonly IAppSettings _appSettings;
	private readonly ISharingManager _sharingManager;
	private readonly IAlbumV6Manager _albumManager;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
	private AlbumHLRewardDTO _reward;
	private AlbumHLDTO _album;

	public RewardAlbumV6PopupController(RewardAlbumV6Popup view, RewardAlbumV6PopupOperation operation, IAlbumV6ClientEvents albumClientEvents, IBalanceUpdater balanceUpdater, IAuthorizationHolder authorizationHolder, IAppSettings appSettings, ISharingManager sharingManager, IAlbumV6Manager albumManager, ICelebrateWithFriendsService celebrateWithFriendsService) : base(view, operation)
	{
	    _albumClientEvents = albumClientEvents;
	    _balanceUpdater = balanceUpdater;
	    _authorizationHolder = authorizationHolder;
	    _appSettings = appSettings;
	    _sharingManager = sharingManager;
	    _albumManager = albumManager;
	    _celebrateWithFriendsService = celebrateWithFriendsService;
	}

	public void SetupReward(AlbumHLDTO album, AlbumHLRewardDTO reward)
        {
	    _album = album;
	    _reward = reward;
	}

	protected override void OnInitialize()
	{
	    _albumClientEvents.PopupEvent(AlbumV6PopupName.RewardAlbum, AlbumV6PopupEventValue.Displayed, _album.Id.GetValueOrDefault().ToString());
	    // _reward.UpdatedUser must be non-null here; a missing balance delta shows as zero.
	    View.PrizeTxt.Text = NumberFormatter.Format(_reward.UpdatedUser.BalanceDelta.GetValueOrDefault(), 2);
	    SetupEventHandler(h => View.collectBtnClicked += h, h => View.collectBtnClicked -= h, OnCollectClicked);

	    View.SetupAlbum(_album);
	    // The checkbox appears only when sharing is enabled, the session is not standalone and the
	    // gift token is non-blank; otherwise it is hidden.
	    if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(_reward.GiftToken))
	    {
		View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
	    }
	    else
	    {
		View.ShareChb.Hidden = true;
	    }

	    View.Modes_show();
	}

	private async Task OnCollectClicked()
	{
	    // Sharing is awaited, so the operation completes only after the share call returns.
	    if (View.ShareChb.Down)
	    {
		await ShareIfNeeded();
	    }
	    _albumClientEvents.PopupEvent(AlbumV6PopupName.RewardAlbum, AlbumV6PopupEventValue.Collected, _album.Id.GetValueOrDefault().ToString());
	    Operation.Complete(VoidType.Value);

	    // Balance updates resume only after completion, and the gift refresh runs last.
	    _balanceUpdater.ResumeUpdate(true);

	    await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
	}

	public async Task CelebrateWithFriendsIfNeeded()
        {
	    // Gifts are refreshed only when the service reports that notifications can be sent.
	    if (_celebrateWithFriendsService.SentNotificationsPossible())
	    {
		await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
	    }
	}

	/// <summary>
	/// The back-key path calls this directly, so it rechecks standalone mode and the gift token.
	/// Here only a null token stops sharing, and the checkbox must still be ticked.
	/// </summary>
	public async Task ShareIfNeeded()
	{
	    if (!_authorizationHolder.IsStandAlone && _reward?.GiftToken != null)
	    {
		if (View.SharingChecked)
		{
		    // Sharing stores the sharing setting as on, then sends the gift token, campaign type,
		    // album id and coin sum.
		    _appSettings.Sharing = true;
		    var sum = _reward.UpdatedUser.BalanceDelta.GetValueOrDefault();
		    _albumClientEvents.PopupEvent(AlbumV6PopupName.RewardAlbum, AlbumV6PopupEventValue.StartSharing, _album.Id.GetValueOrDefault().ToString());
		    await _sharingManager.ShareAlbumHeadlineAlbum(_reward.GiftToken, _albumManager.State?.CampaignType, _album.Id.GetValueOrDefault(), sum).ConfigureAwait(false);
		}
	    }
	}
    }
}
