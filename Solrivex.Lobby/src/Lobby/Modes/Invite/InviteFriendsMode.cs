/*
 * Runs the lobby screen for inviting friends to the game. Setup switches the view into invite
 * mode, builds a LobbyInviteHelper from this mode's view factory, download-task factory and
 * services, and wires the invite button. Enter then loads the friend scroll through that helper. A
 * click on the invite button sends the invites and leaves the screen. Setup must run before Enter
 * or the click handler, because only Setup assigns _inviteHelper.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Exceptions;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Common.View.Spin;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Gifts.UI.Models;
using Solrivex.Features.InvitePopup.UI;
using Solrivex.Features.Toasts;
using Solrivex.Lobby.Lobby.Modes.Common;
using MetroLog;

namespace Solrivex.Lobby.Lobby.Modes.Invite
{
    public class InviteFriendsMode : SelectableListModeBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InviteFriendsMode>();

        private readonly IFacebookApi _facebookApi;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IClientProperties _clientProperties;
        private readonly IFriendsHolder _friendsHolder;
        private readonly IFriendsRefresher _friendsRefresher;
        private readonly IBonusService _bonusService;
        private readonly IToastShower _toastShower;
        private readonly IChallengeManager _challnegeManager;

        public InviteFriendsMode(LobbyController controller, IFacebookApi facebookApi, IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator, ScrollIconDownloader downloader, IAnalyticsService analytics, IClientProperties clientProperties, IFriendsHolder friendsHolder, IFriendsRefresher friendsRefresher, IBonusService bonusService, IToastShower toastShower, IFbLogger fbLogger, IChallengeManager challnegeManager)
            : base(controller, viewFactory, downloader)
        {
            _facebookApi = facebookApi;
            _downloadTaskCreator = downloadTaskCreator;
            // The analytics object is created here rather than injected, so its "invite_view"
            // screen name is fixed for this mode.
            _inviteAnalytics = new InviteAnalytics(analytics, fbLogger, "invite_view");
            _clientProperties = clientProperties;
            _friendsHolder = friendsHolder;
            _friendsRefresher = friendsRefresher;
            _bonusService = bonusService;
            _toastShower = toastShower;
            _challnegeManager = challnegeManager;
        }

        public InviteAnalytics InviteAnalytics
        {
            get { return _inviteAnalytics; }
        }

        /// <summary>
        /// Greys out the invite button; EnableActions below restores it to its normal state.
        /// </summary>
        public override void DisableActions()
        {
            View.InviteView.InviteBtn_dis();
        }

        public override void EnableActions()
        {
            View.InviteView.InviteBtn_up();
        }

        /// <summary>
        /// Returns a new mediator on each call, bound to the invite view and to this mode.
        /// </summary>
        protected override SelectableScrollMediator GetSelectableMediator()
        {
            return new SelectableScrollMediator(View.InviteView, this);
        }

        public override void Setup()
        {
            // The view is switched into invite mode before the helper is built, so the helper is
            // handed View.InviteView after the switch.
            View.InviteMode();

            _inviteHelper = new LobbyInviteHelper(CreateFriendItemView, CreateDownloadTask, View.InviteView, GetSelectableMediator(), 
                Downloader, InviteAnalytics, _friendsRefresher, _toastShower, _bonusService, _facebookApi, _friendsHolder, _clientProperties, _challnegeManager);

            // The base receives both the subscribe and the unsubscribe lambda together with the
            // handler, so it holds everything needed to attach and detach InviteBtn_Clicked.
            SetupEventHandler(act => View.InviteView.InviteBtnClicked += act, act => View.InviteView.InviteBtnClicked -= act, InviteBtn_Clicked);
            base.Setup();
        }

        private InviteHelper _inviteHelper;
        private readonly InviteAnalytics _inviteAnalytics;

        public override async Task Enter()
        {
            // The loading event is recorded before the spinner appears and before any network
            // work.
            InviteAnalytics.TrackLoadingScreen();

            using (Operation.Context.ViewContext.SpinningSection())
            {
                try
                {
                    // Because of ConfigureAwait(false), code after this await may resume off the
                    // calling context.
                    await _inviteHelper.ShowInviteScroll().ConfigureAwait(false);
                }
                catch (NoInternetException)
                {
                    // With no connection the friend list cannot be shown, so the controller steps
                    // back instead of leaving an empty screen.
                    Controller.GoBack();
                }
            }
        }

        public override void TearDown()
        {
            base.TearDown();
            // The close event is recorded after the base has finished its own teardown.
            InviteAnalytics.TrackCloseScreen();
        }

        private async Task InviteBtn_Clicked()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                try
                {
                    // A NoInternetException from sending the invites is swallowed. In both cases
                    // the screen is then closed by GoBack below.
                    await _inviteHelper.DoInvite().ConfigureAwait(false);
                }
                catch (NoInternetException)
                {
                }
                Controller.GoBack();
            }
        }

        protected override DownloadTask CreateDownloadTask(IconModelBase model)
        {
            // Only InviteFriendsModel items are expected here; any other IconModelBase makes this
            // cast throw InvalidCastException.
            var inviteFriendsModel = (InviteFriendsModel)model;
            // The friend's Id and avatar URL are handed to the download-task factory to fetch that
            // friend's picture.
            return _downloadTaskCreator.GetAvatarByUrlTask(inviteFriendsModel.Id, inviteFriendsModel.User.AvatarUrl);
        }
    }
}
