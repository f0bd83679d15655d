/*
 * Runs the invite-friends popup. SetInfo builds a PopupInviteHelper from the friend list and
 * reward info. OnInitializeAsync asks that helper to fill the scroll, and the invite button sends
 * the invites through it. The close button, a finished invite and a missing connection all
 * complete the operation with VoidType.Value. OnStop detaches the mediator and the close handler,
 * stops avatar downloads and records the close in analytics.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.AskForGifts.UI;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Toasts;
using Pulse.MVC;
using Facebook.Common;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.InvitePopup.UI
{
    public class InvitePopupController : OperationControllerBase<InvitePopupOperation, InvitePopup>, ISelectDependantActions
    {
        private readonly IFacebookApi _facebookApi;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly ScrollIconDownloader _downloader;
        private readonly IClientProperties _clientProperties;
        private readonly IFriendsHolder _friendsHolder;
        private readonly IFriendsRefresher _friendsRefresher;
        private readonly IBonusService _bonusService;
        private readonly IToastShower _toastShower;
        private readonly IChallengeManager _challengeManager;
        private readonly IViewFactory _viewFactory;
        private readonly SelectableScrollMediator _scroll;
        private PopupInviteHelper _inviteHelper;
        private InvitationRewardInfo _rewardInfo;
        private List<InviteFriendsModel> _friends;
        private readonly InviteAnalytics _inviteAnalytics;

        public InvitePopupController(InvitePopup view,
            InvitePopupOperation operation,
            IFacebookApi facebookApi,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator,
            ScrollIconDownloader downloader,
            IAnalyticsService analytics,
            IClientProperties clientProperties,
            IFriendsHolder friendsHolder,
            IFriendsRefresher friendsRefresher,
            IBonusService bonusService,
            IToastShower toastShower,
            IFbLogger fbLogger,
            IChallengeManager challengeManager)
            : base(view, operation)
        {
            _facebookApi = facebookApi;
            _downloadTaskCreator = downloadTaskCreator;
            _downloader = downloader;
            _clientProperties = clientProperties;
            _friendsHolder = friendsHolder;
            _friendsRefresher = friendsRefresher;
            _bonusService = bonusService;
            _toastShower = toastShower;
            _challengeManager = challengeManager;
            _viewFactory = viewFactory;
            _inviteAnalytics = new InviteAnalytics(analytics, fbLogger, "invite_popup");
            // The mediator gets this controller as its ISelectDependantActions, so it can reach
            // DisableActions and EnableActions.
            _scroll = new SelectableScrollMediator(View, this);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _scroll.Setup();
            // The invite handler is registered with both add and remove delegates. Unlike
            // CloseBtnClicked, it is not removed by hand in OnStop.
            SetupEventHandler(act => View.InviteBtnClicked += act, act => View.InviteBtnClicked -= act, InviteBtn_Clicked);
            View.CloseBtnClicked += CloseClicked;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);
            try
            {
                // _inviteHelper is only created in SetInfo, so SetInfo must run before this point.
                await _inviteHelper.ShowInviteScroll().ConfigureAwait(false);
            }
            catch(NoInternetException)
            {
                // Without a connection the popup closes at once instead of showing an empty list.
                Operation.Complete(VoidType.Value);
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            _scroll.Teardown();
            View.CloseBtnClicked -= CloseClicked;
            _downloader.StopDownloadsIfNeeded();
            _inviteAnalytics.TrackCloseScreen();
        }

        private async Task InviteBtn_Clicked()
        {
            // The spinner covers the invite and the completion, and it is disposed even when an
            // exception escapes.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                try
                {
                    await _inviteHelper.DoInvite().ConfigureAwait(false);
                }
                catch(NoInternetException)
                {
                    
                }
                // This runs after a successful invite and after a swallowed NoInternetException.
                // Any other exception skips it and leaves the popup open.
                Operation.Complete(VoidType.Value);
            }
        }

        protected GiftRequestItem CreateFriendItemView()
        {
            var listItem = _viewFactory.CreateView<GiftRequestItem>();
            // Each row checkbox reports clicks to the mediator so the "select all" state can be
            // recomputed. The DisposeAction owned by the item removes that subscription when the
            // item is disposed.
            listItem.SelectChbClicked += _scroll.UpdateSelectAllState;
            View.AddOwnerhip(listItem);
            listItem.AddOwnerhip(new DisposeAction(() =>
            {
               listItem.SelectChbClicked-=_scroll.UpdateSelectAllState;
            }));
            return listItem;
        }

        private DownloadTask CreateDownloadTask(IconModelBase model)
        {
            // Only InviteFriendsModel rows are expected here; the cast throws InvalidCastException
            // for any other model.
            var req = (InviteFriendsModel) model;
            return _downloadTaskCreator.GetAvatarByUrlTask(req.Id, req.User.AvatarUrl);
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        public void DisableActions()
        {
            View.InviteBtn_dis();
        }

        public void EnableActions()
        {
            View.InviteBtn_up();
        }

        /// <summary>
        /// Each call replaces the stored data and builds a new helper, so the last call before
        /// initialization decides what the popup shows.
        /// </summary>
        public void SetInfo(List<InviteFriendsModel> friends, InvitationRewardInfo rewardInfo)
        {
            _friends = friends;
            _rewardInfo = rewardInfo;
            _inviteHelper = new PopupInviteHelper(_friends, _rewardInfo, CreateFriendItemView, CreateDownloadTask, View, _scroll, _downloader, _inviteAnalytics, _friendsRefresher, _toastShower, _bonusService, _facebookApi, _friendsHolder, _clientProperties, _challengeManager);
        }
    }
}
