/*
 * Loads the user's invitable friends, shows either a special message or per-friend reward info,
 * builds the invite scroll and starts avatar downloads, then sends invites to the friends the user
 * selected. ShowInviteScroll assigns _inviteScrollModel through SetupInviteScroll, and DoInvite
 * reads it, so DoInvite depends on a completed ShowInviteScroll. Subclasses supply the scroll
 * binding and may replace how friends and reward info are loaded. Analytics record success or
 * failure of both loading and inviting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Downloading;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.MVC;
using Solrivex.Features.HourlyBonus.Services;
using UserInfo = Facebook.Common.UserInfo;
using Size = Pulse.Size;

namespace Solrivex.Features.InvitePopup.UI
{
	public abstract class InviteHelper
	{
		private readonly SelectableScrollMediator _selectMediator;
		private readonly ScrollIconDownloader _downloader;
		private readonly IToastShower _toastShower;
		private readonly IBonusService _bonusService;
		private readonly IFacebookApi _facebookApi;
		private readonly IFriendsHolder _friendsHolder;
		private readonly Func<IconModelBase, IDownloadTask> _downloadTaskCreator;
		private readonly IFriendsRefresher _friendsRefresher;

		private InviteFriendsScrollModel _inviteScrollModel;
		private DataViewBinding _inviteScrollBinding;
		private readonly IClientProperties _clientProperties;
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("InviteHelper");
		private readonly IChallengeManager _challengeManager;
		/// <summary>
		/// Holds the per-user bonus from the latest reward info, stored even when it is zero or
		/// negative and the value is hidden.
		/// </summary>
		protected double _rewardPerFriend;

		/// <summary>
		/// Called at most once per instance, because SetupInviteScroll keeps the first binding it
		/// gets.
		/// </summary>
		protected abstract DataViewBinding CreateScrollBinding(int initialSize, int maxItems);

		protected IInviteView View
		{
			get;
			set;
		}

		protected InviteHelper(IInviteView view, SelectableScrollMediator selectMediator,
		                                         ScrollIconDownloader downloader,
		                                         Func<IconModelBase, IDownloadTask> downloadTaskCreator,
		                                         IInviteAnalytics analytics,
		                                         IFriendsRefresher friendsRefresher,
		                                         IToastShower toastShower,
		                                         IBonusService bonusService,
		                                         IFacebookApi facebookApi,
		                                         IFriendsHolder friendsHolder,
		                                         IClientProperties clientProperties,
		                                         IChallengeManager challengeManager
		                                        )
		{
			View = view;
			InviteAnalytics = analytics;
			_selectMediator = selectMediator;
			_downloader = downloader;
			_toastShower = toastShower;
			_bonusService = bonusService;
			_facebookApi = facebookApi;
			_friendsHolder = friendsHolder;
			_downloadTaskCreator = downloadTaskCreator;
			_friendsRefresher = friendsRefresher;
			_clientProperties = clientProperties;
			_challengeManager = challengeManager;
		}

		public IInviteAnalytics InviteAnalytics { get; private set; }

		public async Task DoInvite()
		{
			try
			{
				// Only the ids of selected models are sent; with nothing selected the list is
				// empty.
				var toInvite = _inviteScrollModel.Models.Where(m => m.Selected).Select(m => m.User.Id).ToList();
				var res = await InviteFriends(toInvite).ConfigureAwait(false);
				// A value with a non-empty To list counts as success. A value that is null is
				// tracked as a user cancel. Any other result, including no value or an empty To
				// list, is tracked as NoFriendsException.
				if (res.HasValue && res.Value != null && res.Value.To.Count > 0)
				{
					// Challenge progress is awaited before analytics record the success, using the
					// number of recipients in To.
					await _challengeManager.TryProgressInviteTask(res.Value.To.Count);
					InviteAnalytics.TrackInvitationsSucceed(res.Value.To.Count);
				}
				else if (res.HasValue && res.Value == null)
				{
					InviteAnalytics.TrackInvitationsFailed(new UserCanceledException());
				}
				else
				{
					InviteAnalytics.TrackInvitationsFailed(new NoFriendsException());
				}
			}
			catch (FacebookReloginCancelledException ex)
			{
				InviteAnalytics.TrackInvitationsFailed(ex);
				throw;
			}
			catch (RestartNeededException ex)
			{
				InviteAnalytics.TrackInvitationsFailed(ex);
				throw;
			}
			catch (FacebookNoPermissionException ex)
			{
				InviteAnalytics.TrackInvitationsFailed(ex);
				throw;
			}
			catch (SocialBonusUnavailableException)
			{
				_toastShower.QueryToast(new ToastBonusCollected());
			}
			catch (NoInternetException nex)
			{
				InviteAnalytics.TrackInvitationsFailed(nex);
				throw;
			}
			catch (Exception ex)
			{
				Log.Error("Exception while inviting friends", ex);
				View.SetError(ex);
				InviteAnalytics.TrackInvitationsFailed(ex);
			}
		}

		private async Task<Maybe<InviteResult>> InviteFriends(List<string> toInvite)
		{
			return await FuncEx.Do(MaybeEx.Try(FuncEx.Make(() => _facebookApi.InviteBatching(toInvite, "Solrivex slots"))))
				.ConfigureAwait(false);
		}

		public async Task ShowInviteScroll()
		{
			// The view is initialised before any awaited loading, so it is prepared even if
			// loading fails.
			View.InitInviteView();
			try
			{
				var models = await LoadFriends(_facebookApi, View.GetListItemAvatarSize()).ConfigureAwait(false);
				// Messages and reward info are handled before the icon filtering and scroll setup.
				// An empty list still reaches SetupInviteScroll and gets an empty scroll.
				await DisplaySpecialMessagesIfNeeded(models, View).ConfigureAwait(false);
				// Only the models returned here are passed to StartIconDownloads, which runs after
				// the scroll model exists.
				var preDownloadModels = _downloader.FilterReadyIcons(models, _downloadTaskCreator);
				SetupInviteScroll(models);
				_selectMediator.UpdateSelectAllState();
				_downloader.StartIconDownloads(preDownloadModels, _inviteScrollModel, _downloadTaskCreator);
				InviteAnalytics.TrackSucceedLoadingFriends();
			}
			catch (FacebookNoPermissionException)
			{
				throw;
			}
			catch (RestartNeededException)
			{
				throw;
			}
			catch (FacebookReloginCancelledException)
			{
				throw;
			}
			catch (NoInternetException nex)
			{
				InviteAnalytics.TrackFailedLoadingFriends(nex);
				throw;
			}
			catch (Exception ex)
			{
				Log.Error("Exception during loading invite users scroll", ex);
				View.SetError(ex);
				InviteAnalytics.TrackFailedLoadingFriends(ex);
			}
		}

		private void DisplayRewardinfo(InvitationRewardInfo invitationInfo)
		{
			// A positive bonus is shown and anything else hides the value. In both cases the bonus
			// is stored.
			if (invitationInfo.PerUserBonus > 0)
			{
				View.SetInvitationRewardValue(invitationInfo.PerUserBonus);
			}
			else
			{
				View.HideInvitationRewardValue();
			}
			_rewardPerFriend = invitationInfo.PerUserBonus;
		}

		private void SetupInviteScroll(List<InviteFriendsModel> models)
		{
			// The counts are capped at 40 and 20. For example, 55 friends give 40 and 20, 7 give 7
			// and 7, and 0 give 0 and 0.
			int scrollNodesCount = Math.Min(40, models.Count);
			int initialScrollNodesCount = Math.Min(20, models.Count);
			_inviteScrollModel = new InviteFriendsScrollModel(models);
			// On later calls the first binding is reused, so sizes from the first load stay in
			// effect.
			_inviteScrollBinding = _inviteScrollBinding ?? CreateScrollBinding(initialScrollNodesCount, scrollNodesCount);
			View.SetupInviteScroll(_inviteScrollModel, _inviteScrollBinding);
		}


		private async Task DisplaySpecialMessagesIfNeeded(List<InviteFriendsModel> models, IInviteView inviteView)
		{
			// With no invitable friends, the friends holder decides the message: any loaded friend
			// means all are already in game, otherwise there are none. It is refreshed first if it
			// is not loaded yet.
			if (models.Count == 0)
			{
				if (!_friendsHolder.IsLoaded)
					await _friendsRefresher.RefreshFriends().ConfigureAwait(false);

				if (_friendsHolder.Friends != null && _friendsHolder.Friends.Count > 0)
				{
					inviteView.AllInGame();
				}
				else
				{
					inviteView.NoFriends();
				}
			}
			else if (RewardEnabled)
			{
				var invitationInfo = await GetInvitationRewardInfo().ConfigureAwait(false);
				DisplayRewardinfo(invitationInfo);
			}
		}

		protected virtual async Task<InvitationRewardInfo> GetInvitationRewardInfo()
		{
			return await GetInvitationRewardInfo(_bonusService).ConfigureAwait(false);
		}

		private bool RewardEnabled
		{
			// This falls back to false, leaving the reward off, when the property gives no value.
			get { return _clientProperties.Get("features.fbInvitationReward.enabled", false); }
		}

		public static async Task<InvitationRewardInfo> GetInvitationRewardInfo(IBonusService bonusService)
		{
			FriendJoinedGameRewardInfoResponse response = await bonusService.GetJoiningFriendsRewardInfo().ConfigureAwait(false);
			// Reads the response without a null check, so a missing answer throws here and ends in
			// ShowInviteScroll's general handler.
			return new InvitationRewardInfo(response.RewardInfo);
		}


		protected virtual Task<List<InviteFriendsModel>> LoadFriends(IFacebookApi facebookApi, Size avatarSize)
		{
			return LoadInvitableFriends(facebookApi, avatarSize);
		}

		public static async Task<List<InviteFriendsModel>> LoadInvitableFriends(IFacebookApi facebookApi, Size avatarSize)
		{
			var timer = new Stopwatch();
			Log.Trace("Starting loading invitable friends");
			timer.Start();
			// Only FacebookExcludedIdsLimitException is named to the Try wrapper. Whenever the
			// result has no value, the next line turns it into an empty list instead of failing.
			var friends = await FuncEx.Do(FuncEx.Try<IEnumerable<UserInfo>, FacebookExcludedIdsLimitException>(FuncEx.Make(() =>
				facebookApi.GetFriends(avatarSize.Width, avatarSize.Height))))
				.ConfigureAwait(false);

			var friendList = friends.HasValue ? friends.Value.ToList() : new List<UserInfo>();

			timer.Stop();
			Log.Trace("Invitable friends loaded in " + timer.Elapsed);
			// Each friend becomes one unselected-or-default InviteFriendsModel, keeping the order
			// from GetFriends.
			return friendList.Select(user => new InviteFriendsModel(user)).ToList();
		}
	}
}
