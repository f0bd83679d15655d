/*
 * Runs the ask-for-gifts popup. It turns the users given to SetUsers into selectable scroll rows
 * and starts avatar downloads for the rows that need them. It keeps the select-all checkbox and
 * the action buttons in step with the current selection. On send, it asks the gift service and
 * Facebook to act on the selected social IDs, then completes the operation with Ok. The close and
 * OK buttons complete with Cancel. InitScroll reads the user list, so SetUsers must run before
 * async initialisation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Analytics;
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
using Solrivex.Features.Common.UI.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;

namespace Solrivex.Features.AskForGifts.UI
{
	public class AskForGiftsUIController : OperationControllerBase<AskForGiftsUIOperation, AskForGiftsView>
	{
		private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AskForGiftsController");
		private readonly IGiftService _giftService;
		private readonly IUserAvatarProvider _userAvatarProvider;
		private readonly IDownloadTaskCreator _downloadTaskCreator;
		private readonly IViewFactory _viewFactory;
		private readonly IFacebookApi _facebookApi;
		private readonly ScrollIconDownloader _scrollIconDownloader;
		private readonly IAnalyticsService _analytics;

		#region Scroll

		/// <summary>
		/// Read by InitScroll, so it has to be set before initialisation.
		/// </summary>
		private IEnumerable<UserDTO> _users;
		private AskForGiftsScrollModel _scrollModel;
		private AskForGiftsScrollBinding _scrollBinding;

		public void SetUsers(IEnumerable<UserDTO> users)
		{
			_users = users;
		}

		protected override void OnInitialize()
		{
			// The send handler goes through SetupEventHandler with both subscribe and unsubscribe
			// lambdas, which is why OnStop removes only the three handlers attached directly
			// below.
			SetupEventHandler((eh) => View.SendRequestsBtnClicked += eh, 
				(eh) => View.SendRequestsBtnClicked -= eh, OK_Clicked);
			View.CloseBtnClicked += Close_Clicked;
			View.SelectAllBtnClicked += SelectAll_Clicked;
			// The OK button cancels rather than sends; sending is wired only to
			// SendRequestsBtnClicked.
			View.OkBtnClicked += Close_Clicked;
			_analytics.TrackEvent(new AskFriendsEvent(AskFriendsEventValue.Displayed, AskFriendsInitiator.GiftsFeed));
		}

		protected override async Task OnInitializeAsync()
		{
			await InitScroll().ConfigureAwait(false);
		}

		public AskForGiftsUIController(AskForGiftsView view, AskForGiftsUIOperation operation,
			IGiftService giftService, IUserAvatarProvider userAvatarProvider, IDownloadTaskCreator downloadTaskCreator,
			IViewFactory viewFactory, IFacebookApi facebookApi,
			ScrollIconDownloader scrollIconDownloader, IAnalyticsService analytics)
			: base(view, operation)
		{
			_giftService = giftService;
			_userAvatarProvider = userAvatarProvider;
			_downloadTaskCreator = downloadTaskCreator;
			_viewFactory = viewFactory;
			_facebookApi = facebookApi;
			_scrollIconDownloader = scrollIconDownloader;
			_analytics = analytics;
		}

		async Task OK_Clicked()
		{
			// When the list is empty, this returns before Complete, so the popup stays open.
			if (_scrollModel.Models.Count == 0)
				return;
			
			Operation.Context.ViewContext.ShowSpinner();
			try
			{
				var users = _scrollModel.Models.Where(m => m.Selected).Select(m => m.User).ToList();
				// With no row selected, it returns before any request is made and the popup stays
				// open.
				if (users.Count == 0)
				{
					Operation.Context.ViewContext.HideSpinner();
					return;
				}
				var socialIds = users.Select(user => user.SocialId).ToList();
				await _giftService.AskForGifts(socialIds).ConfigureAwait(false);
				// This runs only after AskForGifts succeeds; if that call throws, no invites are
				// sent and no Send event is tracked.
				await FuncEx.Do(MaybeEx.Try(FuncEx.Make(() => _facebookApi.InviteBatching(socialIds, "Free coins")))).ConfigureAwait(false);
				_analytics.TrackEvent(new AskFriendsEvent(AskFriendsEventValue.Send, AskFriendsInitiator.GiftsFeed, socialIds.Count));
			}
			catch (FacebookUserCancelledException)
			{
			}
			catch (FacebookReloginCancelledException)
			{
				// Relogin cancellation and restart requests go to the caller. The finally block
				// still hides the spinner, but the operation is not completed.
				throw;
			}
			catch (RestartNeededException)
			{
				throw;
			}
			catch (Exception ex)
			{
				// Any other failure is tracked with a count of 0 and logged. Execution then falls
				// through, so the popup still completes with Ok.
				_analytics.TrackEvent(new AskFriendsEvent(AskFriendsEventValue.Failed, AskFriendsInitiator.GiftsFeed, 0).WithErrorMessage(ex.Message));
				Log.Error("Exception during sending gifts", ex);
			}
			finally
			{
				Operation.Context.ViewContext.HideSpinner();
			}
			// Reached after success, user cancellation, or a logged failure, and each of these
			// closes the popup with Ok.
			_scrollIconDownloader.StopDownloadsIfNeeded();
			Operation.Complete(AskForGiftResult.Ok);
		}

		void Close_Clicked()
		{
			Operation.Complete(AskForGiftResult.Cancel);
		}

		protected override void OnStop()
		{
			_scrollIconDownloader.StopDownloadsIfNeeded();
			View.SelectAllBtnClicked -= SelectAll_Clicked;
			View.OkBtnClicked -= Close_Clicked;
			View.CloseBtnClicked -= Close_Clicked;
			_analytics.TrackEvent(new AskFriendsEvent(AskFriendsEventValue.Closed, AskFriendsInitiator.GiftsFeed));
		}

		/// <summary>
		/// Switches to the game context before changing the selection. It toggles the rows: if
		/// every row is selected, all are cleared; otherwise all are selected. For example, 2 of 5
		/// selected becomes 5 of 5.
		/// </summary>
		async void SelectAll_Clicked()
		{
			if (SelectableScrollModel != null)
			{
				await SwitchContext.To(View.Game);
				SelectableScrollModel.SelectAll(!SelectableScrollModel.AreAllModelsSelected());
				UpdateSelectAllState();
			}
		}

		async Task InitScroll()
		{
			try
			{
				var users = _users.Select(user => new SendGiftModel(user)).ToList();
				// usersToLoad is the subset handed to StartIconDownloads, which starts only after
				// the scroll model exists.
				var usersToLoad = _scrollIconDownloader.FilterReadyIcons(users, CreateDownloadTask);
				_scrollModel = new AskForGiftsScrollModel(users);
				// The binding is created once and kept if InitScroll runs again, so its size comes
				// from the first user count.
				_scrollBinding = _scrollBinding ?? CreateBinding(users.Count);

				View.SetupScroll(_scrollModel, _scrollBinding);
				UpdateSelectAllState();

				_scrollIconDownloader.StartIconDownloads(usersToLoad, _scrollModel, CreateDownloadTask);
			}
			catch (RestartNeededException)
			{
				throw;
			}
			catch (FacebookReloginCancelledException)
			{
				throw;
			}
			catch (Exception ex)
			{
				// After a logged failure, _scrollModel may be unset, and then SelectAll and
				// UpdateSelectAllState do nothing.
				Log.Error("Exception during loading send gifts scroll", ex);
			}
		}

		private ISelectableScrollModel SelectableScrollModel { get { return _scrollModel; } }
		
		/// <summary>
		/// Keeps the checkbox checked only when every row is selected, and enables actions when at
		/// least one is. It runs after setup, after select-all, and on each row checkbox click.
		/// </summary>
		protected void UpdateSelectAllState()
		{
			if (SelectableScrollModel != null)
			{
				if (SelectableScrollModel.AreAllModelsSelected())
				{
					View.CheckSelectAll();
				}
				else
				{
					View.UncheckSelectAll();
				}

				if (SelectableScrollModel.AreAnyModelsSelected())
				{
					View.EnableActions();
				}
				else
				{
					View.DisableActions();
				}
			}
		}

		private AskForGiftsScrollBinding CreateBinding(int modelsCount)
		{
			// Both limits are capped by the row count; with 7 users, both become 7.
			var childProvider = new ChildViewCreator<GiftRequestItem>(CreateFriendItemView,
				Math.Min(20, modelsCount), Math.Min(40, modelsCount));
			return new AskForGiftsScrollBinding(childProvider);
		}

		protected GiftRequestItem CreateFriendItemView()
		{
			var listItem = _viewFactory.CreateView<GiftRequestItem>();
			// The view takes ownership of the row. The row owns a DisposeAction that removes this
			// subscription when the row is disposed.
			listItem.SelectChbClicked += UpdateSelectAllState;
			View.AddOwnerhip(listItem);
			listItem.AddOwnerhip(new DisposeAction(() => { listItem.SelectChbClicked -= UpdateSelectAllState; }));
			return listItem;
		}

		protected DownloadTask CreateDownloadTask(IconModelBase model)
		{
			// The cast holds because InitScroll builds only SendGiftModel instances for this
			// scroll.
			var sendGiftModel = (SendGiftModel)model;
			return _downloadTaskCreator.GetAvatarBySocialIdTask(sendGiftModel.User.SocialId, View.AvatarSize);
		}

		#endregion
	}
}
