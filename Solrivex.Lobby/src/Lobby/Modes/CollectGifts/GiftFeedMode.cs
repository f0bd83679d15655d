/*
 * Drives a lobby screen that lists gifts to collect and friends' gift requests, with bulk and
 * per-row accept and delete actions. Setup wires the Collect and Ask buttons, and Enter loads
 * friends, refreshes the gift holder and binds the feed models to a pooled scroll. Cached avatars
 * are used first, and the rest are downloaded. The gift holder's sent list is shared by every path
 * and keeps free coins from going to the same user twice. After a bulk accept, or once the last
 * row is handled, gifts are reloaded and the controller goes back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Scroll;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.AskForGifts;
using Solrivex.Features.AskForGifts.UI;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Gifts.Initialization;
using Solrivex.Features.Gifts.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Lobby.Lobby.Controllers;
using Solrivex.Lobby.Lobby.Modes.Common;
using Solrivex.Lobby.Lobby.Modes.Invite;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Shared.Extensions;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Gift = Solrivex.Network.Api.Gift.Dto.Gift;

namespace Solrivex.Lobby.Lobby.Modes.CollectGifts
{
	/// <summary>
	/// Mode which
	/// shows list of gifts (which can be collected) and
	/// "Ask friends" button and
	/// "Accept" button.
	/// After collecting gifts all known user also will receive free coins.
	/// </summary>
	public class GiftFeedMode : IconScrollModeBase
	{
		private readonly IGiftService _giftService;
		private readonly IGiftHolder _giftHolder;
		private readonly IFriendsHolder _friendsHolder;
		private readonly IUserAvatarProvider _userAvatarProvider;
		private readonly IViewFactory _viewFactory;
		private readonly IFacebookApi _facebookApi;
		private readonly IDownloadTaskCreator _downloadTaskCreator;
		private readonly IAnalyticsService _analytics;
		private readonly IBalanceUpdater _balanceUpdater;

		/// <summary>
		/// Set in ShowGiftFeedScroll; the button handlers read its Models as the current feed, and
		/// RemoveListItem shrinks it as rows are handled.
		/// </summary>
		private GiftFeedScrollModel _giftFeedScrollModel;
		/// <summary>
		/// Created once and reused on later loads, so its item-view pool size comes from the model
		/// count of the first load.
		/// </summary>
		private GiftFeedScrollBinding _giftFeedScrollBinding;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GiftFeedMode");

		public GiftFeedMode(LobbyController controller,
			IGiftService giftService,
			IGiftHolder giftHolder,
			IFriendsHolder friendsHolder,
			IUserAvatarProvider userAvatarProvider,
			IViewFactory viewFactory,
			IFacebookApi facebookApi,
			IDownloadTaskCreator downloadTaskCreator,
			ScrollIconDownloader downloader,
			IAnalyticsService analytics,
			IBalanceUpdater balanceUpdater) : base(controller, downloader)
		{
			_giftService = giftService;
			_giftHolder = giftHolder;
			_friendsHolder = friendsHolder;
			_userAvatarProvider = userAvatarProvider;
			_viewFactory = viewFactory;
			_facebookApi = facebookApi;
			_downloadTaskCreator = downloadTaskCreator;
			_analytics = analytics;
			_balanceUpdater = balanceUpdater;
		}

		public override void Setup()
		{
			View.GiftsMode();

			// Each call pairs a subscribe and an unsubscribe lambda with an async handler: Collect
			// goes to Accept_Clicked and Ask goes to AskFriends_Clicked.
			SetupEventHandler(
				act => View.GiftsView.CollectBtnClicked += act, 
				act => View.GiftsView.CollectBtnClicked -= act,
				Accept_Clicked
				);
			SetupEventHandler(
				act => View.GiftsView.AskBtnClicked += act,
				act => View.GiftsView.AskBtnClicked -= act,
				AskFriends_Clicked
				);
		}

		public override async Task Enter()
		{
			_analytics.TrackScreen("Gifts");

			// The whole load runs inside one spinning section, which is disposed when
			// ShowGiftFeedScroll finishes or throws.
			using (Operation.Context.ViewContext.SpinningSection())
				await ShowGiftFeedScroll().ConfigureAwait(false);
		}

		public override void TearDown()
		{
			base.TearDown();

			_analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.ViewClose));
		}

		/// <summary>
		/// Collect gifts and send free coins to friends.
		/// </summary>
		private async Task Accept_Clicked()
		{
			// An empty feed makes the button a no-op, with no spinner, no gift reload and no
			// navigation.
			if (_giftFeedScrollModel.Models.Count == 0)
				return;

			using (Operation.Context.ViewContext.SpinningSection())
			{
				Operation.Context.ViewContext.ShowSpinner();

				try
				{
					var collectGifts = _giftFeedScrollModel.Models.OfType<CollectGiftModel>().ToList();
					// Every gift is collected, but only senders of "coins" gifts are candidates
					// for free coins back.
					var coinGifts = collectGifts.Where(m => m.Gift.GiftType == "coins").ToList();

					// SendGiftRequests sends one batch of free coins to all requesters; if it
					// throws, no requester is added to the sent list and the catch below handles
					// the failure.
					var giftRequests = _giftFeedScrollModel.Models.OfType<RequestGiftModel>().Select(request => request.SocialId).ToList();
					if (giftRequests.Count > 0)
					{
						await SendGiftRequests(giftRequests).ConfigureAwait(false);
						foreach (var requesterId in giftRequests)
							_giftHolder.AddToSentList(requesterId);
					}

					if (collectGifts.Count > 0)
					{
						// Ids of every collected gift, not only coin gifts, are sent to be
						// collected.
						var coins = collectGifts.Select(m => m.Gift.Id).ToList();
						// Recipients of free coins are the senders of the collected coin gifts
						// and the requesters, minus anyone already in the sent list, which by now
						// holds the requesters answered above, with duplicates dropped. For
						// example, senders A, B, A plus requests B, C give A.
						var sendBack = coinGifts
							.Select(gm => gm.Gift.Sender) // Known users to free coins
							.Concat(giftRequests) // AskForFreeCoins
							.Where(sender => !_giftHolder.InSentList(sender)).Distinct().ToList(); // Без дублей и уже отправленным получателям

						// The collect and send-back run first, then the balance update resumes
						// from the Accept button position; the 800 ms wait delays the reload and
						// return after that.
						await DoWithCoinAnimation(CoinType.GiftCollect,
								View.GiftsView.AcceptPosition,
								async () =>
								{
									await CollectAndSendBack(coins, sendBack, giftRequests).ConfigureAwait(false);
								}
								)
							.ConfigureAwait(false);
						await GameTimer.Wait(800).ConfigureAwait(false);
					}
					else if (giftRequests.Count > 0)
					{
						// With no gifts to collect, requesters still get an invite, but only
						// those found in the friends list.
						await FuncEx
							.Do(MaybeEx.Try(FuncEx.Make(() => Facebook.Common.FacebookApiExtensions.InviteBatching(_facebookApi, FilterKnownUsers(giftRequests), "Free coins"))))
							.ConfigureAwait(false);
					}

					_analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.CollectGiftStatusSucceed));
				}
				catch (FacebookUserCancelledException)
				{}
				catch (FacebookReloginCancelledException)
				{
					// Relogin-cancel, restart and missing-permission errors leave the handler,
					// skipping the reload and GoBack below; a user cancel falls through to them
					// silently.
					throw;
				}
				catch (RestartNeededException)
				{
					throw;
				}
				catch (FacebookNoPermissionException)
				{
					throw;
				}
				catch (NoInternetException)
				{
					// Without internet the mode goes back at once and skips the gift reload.
					Controller.GoBack();
					return;
				}
				catch (Exception gcex)
				{
					// Other failures are logged, tracked and shown, but the flow still reloads
					// gifts and goes back.
					Log.Error("Exception during collecting gifts", gcex);
					_analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.CollectGiftStatusFailed).WithErrorMessage(gcex.Message));
					View.SetError(gcex);
				}

				// This runs after success, after a user cancel and after a logged failure alike.
				await Operation.Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);
				Controller.GoBack();
			}
		}

		/// <summary>
		/// The coin animation starts only after the action succeeds; if the action throws,
		/// ResumeUpdateWithCoin is skipped and the exception reaches the caller.
		/// </summary>
		private async Task DoWithCoinAnimation(CoinType coinType, Vector2D startPosition, Func<Task> action)
		{
			using (Operation.Context.ViewContext.SpinningSection())
			{
				await action().ConfigureAwait(false);
				_balanceUpdater.ResumeUpdateWithCoin(startPosition, coinType);
			}
		}

		/// <summary>
		/// All listed gifts are collected in one call before any coins are sent. sendBack receives
		/// free coins, while the invite batch covers sendBack and the requesters, limited to known
		/// friends. For example, sendBack [A], requests [B, C] and friends A and C give coins to A
		/// and invites to A and C.
		/// </summary>
		private async Task CollectAndSendBack(List<long> coins, List<string> sendBack, List<string> giftRequests)
		{
			await _giftService.CollectFreeCoinsGiftById(coins).ConfigureAwait(false);
			
			// Requesters got their coins in SendGiftRequests; here they are only invited.
			var invited = sendBack.Concat(giftRequests).Distinct().ToList();
			if (invited.Count > 0)
			{
				// With only requesters left, the coin send is skipped but invites still go out.
				if (sendBack.Count > 0)
					await _giftService.SendFreeCoinsGift(sendBack).ConfigureAwait(false);

				// A user who cancels the invite dialog is ignored here, so collection still counts
				// as succeeded.
				try
				{
					await FuncEx
						.Do(MaybeEx.Try(FuncEx.Make(() => Facebook.Common.FacebookApiExtensions.InviteBatching(_facebookApi, FilterKnownUsers(invited), "Free coins"))))
						.ConfigureAwait(false);
				}
				catch (FacebookUserCancelledException)
				{}
			}
		}

		/// <summary>
		/// Keeps the ids that match a friend, in input order and with duplicates kept; if no friend
		/// list is loaded, nobody is invited.
		/// </summary>
		private List<string> FilterKnownUsers(List<string> sendBack)
		{
			if (_friendsHolder.Friends == null)
				return new List<string>();

			return sendBack.Where(socialId => _friendsHolder.Friends.Any(friend => friend.SocialId == socialId)).ToList();
		}

		/// <summary>
		/// The order matters. Friends load before models so senders and requesters can be matched
		/// to users, cached icons are applied before binding, and downloads start only for models
		/// still without an icon.
		/// </summary>
		private async Task ShowGiftFeedScroll()
		{
			View.GiftsMode();

			try
			{
				var friends = await GetFriends().ConfigureAwait(false);

				var models = await CreateGiftModels(friends).ConfigureAwait(false);

				var iconModels = LoadReadyIcons(models);

				_giftFeedScrollModel = new GiftFeedScrollModel(models);
				_giftFeedScrollBinding = _giftFeedScrollBinding ?? CreateBinding(models.Count);

				View.GiftsView.SetupCollectGiftsScroll(_giftFeedScrollModel, _giftFeedScrollBinding);

				StartIconDownloads(iconModels, _giftFeedScrollModel);

				_analytics.TrackEvent(new LobbySucceedActionEvent(LobbyEventValue.GiftFeedOpenFriend));
				_analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.Load));
			}
			catch (RestartNeededException)
			{
				throw;
			}
			catch (FacebookReloginCancelledException)
			{
				throw;
			}
			catch (FacebookNoPermissionException)
			{
				throw;
			}

			catch (NoInternetException exception)
			{
				// Without internet both failure events are tracked and the mode goes back without
				// showing an error.
				_analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.GiftFeedOpenFriend, exception.Message));
				_analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.CollectGiftStatusFailed).WithErrorMessage(exception.Message));
				Controller.GoBack();
			}
			catch (Exception ex)
			{
				// Other errors leave the user on the screen with an error shown; if the failure
				// came before the new model was built, _giftFeedScrollModel keeps its earlier
				// value.
				_analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.GiftFeedOpenFriend, ex.Message));
				_analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.CollectGiftStatusFailed).WithErrorMessage(ex.Message));
				Log.Error("Exception during loading collect scroll", ex);
				View.SetError(ex);
			}
		}

		/// <summary>
		/// InitGiftsOperation runs before the holder is read, so the models reflect its response.
		/// Gifts map one to one, and asking-list entries pass a null filter. The "nothing to
		/// collect" state appears only when both lists are null, so two empty non-null lists still
		/// switch to the accept layout.
		/// </summary>
		[SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
		private async Task<List<GiftFeedModelBase>> CreateGiftModels(IReadOnlyList<User> friends)
		{
			Func<Gift, CollectGiftModel> createGiftCollectModelFunc = gift => CreateGiftCollectModel(gift, friends);
			Func<string, RequestGiftModel> createGiftRequestModelFunc = socialId => CreateGiftRequestModel(socialId, friends);

			await Operation.Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);

			var models = new List<GiftFeedModelBase>();

			var needMsgShow = true;
			if (_giftHolder.GiftResponse.Gifts != null)
			{
				models.AddRange(_giftHolder.GiftResponse.Gifts.Select(createGiftCollectModelFunc));
				needMsgShow = false;
			}
			if (_giftHolder.GiftResponse.AskingList != null)
			{
				models.AddRange(_giftHolder.GiftResponse.AskingList.Select(createGiftRequestModelFunc).Where(model => model != null));
				needMsgShow = false;
			}

			if (needMsgShow)
			{
				View.GiftsView.CollectBtn_dis();
				View.GiftsView.GiftFeedScrollingArea_no_to_collect();
				View.GiftsView.Buttons_ask();
			}
			else
			{
				View.GiftsView.GiftFeedScrollingArea_hide_msg();
				View.GiftsView.CollectBtn_up();
				View.GiftsView.Buttons_accept();
			}

			return models;
		}

		/// <summary>
		/// Get friends
		/// </summary>
		private async Task<IReadOnlyList<User>> GetFriends()
		{
			// Friends are fetched only when none are held; if the operation leaves them null, an
			// empty list is used and no model gets a user.
			if (_friendsHolder.Friends == null)
				await Operation.Context.StartOperation<InitFriendsOperation>().ConfigureAwait(false);
			
			var friends = _friendsHolder.Friends ?? new List<User>();

			return friends;
		}

		/// <summary>
		/// Models without a social id are skipped and never get an avatar. The others take a cached
		/// icon or are returned for StartIconDownloads.
		/// </summary>
		private List<GiftFeedModelBase> LoadReadyIcons(List<GiftFeedModelBase> models)
		{
			var notLoadedModels = new List<GiftFeedModelBase>();
			foreach (var model in models)
			{
				if (string.IsNullOrEmpty(model.SocialId))
					continue;

				var icon = _userAvatarProvider.TryGetIcon(CreateDownloadTask(model));
				if (icon != null)
				{
					model.Icon = icon;
				}
				else
				{
					notLoadedModels.Add(model);
				}
			}
			return notLoadedModels;
		}

		/// <summary>
		/// Requesters who are not in the friend list still get a model, built without a user.
		/// </summary>
		private static RequestGiftModel CreateGiftRequestModel(string socialId, IEnumerable<User> friends)
		{
			var user = friends.FirstOrDefault(friend => friend.SocialId == socialId);
			if (user != null)
			{
				return new RequestGiftModel(socialId, user);
			}
			return new RequestGiftModel(socialId);
		}

		/// <summary>
		/// Compensation gifts never get a sender user, even when the sender is a friend; other
		/// gifts take the first friend whose social id equals the sender.
		/// </summary>
		private CollectGiftModel CreateGiftCollectModel(Gift gift, IEnumerable<User> friends)
		{
			if (gift.GiftType == "compensation")
			{
				return new CollectGiftModel(gift);
			}

			var user = friends.FirstOrDefault(friend => friend.SocialId == gift.Sender);
			if (user != null)
			{
				return new CollectGiftModel(gift, user);
			}
			return new CollectGiftModel(gift);
		}

		/// <summary>
		/// Each pooled item view is owned by the mode's view, and its click handlers are owned by
		/// the item, so they live and unsubscribe with it. The handlers read listItem.Data at click
		/// time, so a recycled view acts on the model it shows at that moment.
		/// </summary>
		private GiftFeedItemView CreateGiftFeedItemView()
		{
			var listItem = _viewFactory.CreateView<GiftFeedItemView>();
			View.AddOwnerhip(listItem);

			var acceptBtnDelegate = Controller.CreateSafeEventHandler(
				act => listItem.AcceptBtnClicked += act,
				act => listItem.AcceptBtnClicked -= act,
				() => OnAcceptFeedItem(listItem));
			listItem.AddOwnerhip(acceptBtnDelegate);

			var deleteBtnDelegate = Controller.CreateSafeEventHandler(
				act => listItem.DeleteBtnClicked += act,
				act => listItem.DeleteBtnClicked -= act,
				() => OnDeleteFeedItem(listItem));

			listItem.AddOwnerhip(deleteBtnDelegate);

			return listItem;
		}

		/// <summary>
		/// The model is read before the work moves to a new task factory, and RemoveListItem
		/// switches back to the game context for view changes. A request whose coin send fails is
		/// tracked and rethrown, so its row and asking-list entry stay.
		/// </summary>
		private async Task OnAcceptFeedItem(GiftFeedItemView listItem)
		{
			using (Operation.Context.ViewContext.SpinningSection())
			{
				var itemModel = listItem.Data;

				await SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);

				if (itemModel is CollectGiftModel)
				{
					var gift = itemModel as CollectGiftModel;

					await DoWithCoinAnimation(
						CoinType.GiftCollectSingle,
						listItem.ButtonPosition,
						() => CollectGiftAndSendBack(gift)
						)
						.ConfigureAwait(false);

					await GameTimer.Wait(700).ConfigureAwait(false);

					await RemoveListItem(itemModel).ConfigureAwait(false);
				}
				else if (itemModel is RequestGiftModel)
				{
					var request = itemModel as RequestGiftModel;
					var socialId = request.SocialId;
					try
					{
						await SendFreeCoinsGift(socialId).ConfigureAwait(false);
						_analytics.TrackEvent("Gifts", "AskForGiftsResponse", "Succeed");
					}
					catch (Exception)
					{
						_analytics.TrackEvent("Gifts", "AskForGiftsResponse", "Failed");
						throw;
					}

					_giftHolder.AddToSentList(socialId);
					_giftHolder.RemoveFromAskingList(socialId);

					await RemoveListItem(itemModel).ConfigureAwait(false);
				}

				// When the last row is gone, the gift reload and a 500 ms wait run together before
				// going back.
				if (_giftFeedScrollModel.Models.Count == 0)
				{
					await Task.WhenAll(
						GameTimer.Wait(500),
						Operation.Context.StartOperation<InitGiftsOperation>()
					).ConfigureAwait(false);
					Controller.GoBack();
				}
			}
		}

		/// <summary>
		/// Free coins go back only for coin gifts with a known sender, and SendFreeCoinsGift skips
		/// senders already in the sent list.
		/// </summary>
		private async Task CollectGiftAndSendBack(CollectGiftModel gift)
		{
			var ids = new List<long> { gift.Gift.Id };
			await _giftService.CollectFreeCoinsGiftById(ids).ConfigureAwait(false);
			_giftHolder.RemoveFromGiftList(gift.Gift);
			if (gift.Sender != null && gift.Gift.GiftType == "coins")
			{
				var socialId = gift.Sender.SocialId;
				await SendFreeCoinsGift(socialId).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Model changes run on the game context because they drive the scroll view, and the
		/// Collect button is disabled once the feed is empty.
		/// </summary>
		private async Task RemoveListItem(GiftFeedModelBase model)
		{
			//remove context item
			await SwitchContext.To(View.Game);
			_giftFeedScrollModel.RemoveModel(model);
			if (_giftFeedScrollModel.Models.Count == 0)
				View.GiftsView.CollectBtn_dis();

			//make sure scrollbar and clipping are updated
			View.GiftsView.UpdateGiftFeedScrollbarVisibility();
		}

		/// <summary>
		/// The outcome is tracked, and any exception is rethrown for Accept_Clicked to handle.
		/// </summary>
		private async Task SendGiftRequests(List<string> giftRequests)
		{
			try
			{
				await _giftService.SendFreeCoinsGift(giftRequests).ConfigureAwait(false);
				_analytics.TrackEvent("Gifts", "AskForGiftsResponse", "Succeed");
			}
			catch (Exception)
			{
				_analytics.TrackEvent("Gifts", "AskForGiftsResponse", "Failed");
				throw;
			}
		}

		/// <summary>
		/// Sends free coins to one user only if they are not yet in the sent list. The invite goes
		/// only to friends, a cancelled invite is ignored, and the id is marked sent only after
		/// both steps complete.
		/// </summary>
		private async Task SendFreeCoinsGift(string socialId)
		{
			var socialIds = new List<string> { socialId };
			if (!_giftHolder.InSentList(socialId))
			{
				await _giftService.SendFreeCoinsGift(socialIds).ConfigureAwait(false);

				if (_friendsHolder.Friends != null && _friendsHolder.Friends.Any(friend => friend.SocialId == socialId))
				{
					try
					{
						await FuncEx
							.Do(MaybeEx.Try(FuncEx.Make(() => _facebookApi.InviteFriends("Free coins", socialIds))))
							.ConfigureAwait(false);
					}
					catch (FacebookUserCancelledException)
					{}
				}

				_giftHolder.AddToSentList(socialId);
			}
		}

		/// <summary>
		/// The row leaves the scroll before the server cancel, so if the cancel throws, the row is
		/// gone from view while the gift holder keeps the entry.
		/// </summary>
		[SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
		private async Task OnDeleteFeedItem(GiftFeedItemView listItem)
		{
			var itemModel = listItem.Data;

			using (Operation.Context.ViewContext.SpinningSection())
			{
				await RemoveListItem(itemModel).ConfigureAwait(false);

				await SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);
				if (itemModel is CollectGiftModel)
				{
					var gift = itemModel as CollectGiftModel;
					await _giftService.CancelFreeCoinsGiftById(gift.Gift.Id).ConfigureAwait(false);
					_giftHolder.RemoveFromGiftList(gift.Gift);
				}
				else if (itemModel is RequestGiftModel)
				{
					var request = itemModel as RequestGiftModel;

					await _giftService.CancelAskForGifts(request.SocialId).ConfigureAwait(false);
					_giftHolder.RemoveFromAskingList(request.SocialId);
				}
			}
		}

		/// <summary>
		/// The cast expects every icon model here to be a GiftFeedModelBase; the avatar is
		/// requested at the list item avatar size.
		/// </summary>
		protected override DownloadTask CreateDownloadTask(IconModelBase model)
		{
			var feedModel = (GiftFeedModelBase) model;
			return _downloadTaskCreator.GetAvatarBySocialIdTask(feedModel.SocialId, View.GetListItemAvatarSize());
		}

		private GiftFeedScrollBinding CreateBinding(int modelCount)
		{
			// The initial pool size is capped by the model count and the pool may grow to 40.
			// For example, 5 models give size 5, while 100 models give size 20.
			var creator = new ChildViewCreator<GiftFeedItemView>(
				func: CreateGiftFeedItemView,
				size: Math.Min(20, modelCount),
				maxSize: 40
			);
			return new GiftFeedScrollBinding(creator);
		}

		/// <summary>
		/// InviteFriendsMode is entered only when the ask operation finishes uncancelled with
		/// AcceptInvitation; any other result leaves the feed as it is.
		/// </summary>
		private async Task AskFriends_Clicked()
		{
			_analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.AskForGift));

			var awaitableAskFriends = Operation.Context.StartChildOperation<AskForGiftOperation>();
			var askFriendsOp = await awaitableAskFriends.ConfigureAwait(false);

			if (askFriendsOp.ResultTask.IsCanceled || askFriendsOp.ResultTask.Result != AskForGiftResult.AcceptInvitation) 
				return;
			
			await Controller.EnterMode<InviteFriendsMode>().ConfigureAwait(false);
		}
	}
}
