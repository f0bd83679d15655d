/*
 * Supplies the list-based scroll binding for the invite scroll. All other invite behaviour comes
 * from InviteHelper through the base constructor, which receives every dependency except the row
 * factory. The row factory is kept here and used to build InviteFriendsModel rows shown as
 * ListItemView.
 */
using System;
using Facebook.Common;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Scroll;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Gifts.UI.Models;
using Solrivex.Features.InvitePopup.UI;
using Solrivex.Features.Toasts;
using Pulse.MVC;

namespace Solrivex.Lobby.Lobby.Modes.Invite
{
    public class LobbyInviteHelper : InviteHelper
    {
        /// <summary>
        /// Factory for one empty row view, used by the child creator to build rows for the scroll.
        /// </summary>
        private readonly Func<ListItemView> _createitemViewFunc;

        public LobbyInviteHelper(Func<ListItemView> createitemViewFunc, Func<IconModelBase, IDownloadTask> downloadTaskCreator, IInviteView view, SelectableScrollMediator selectMediator, ScrollIconDownloader scrollIconDownloader, IInviteAnalytics analytics, IFriendsRefresher friendsRefresher, IToastShower toastShower, IBonusService bonusService,
            IFacebookApi facebookApi, IFriendsHolder friendsHolder, IClientProperties clientProperties, IChallengeManager challengeManager)
                : base(view, selectMediator, scrollIconDownloader, downloadTaskCreator, analytics, friendsRefresher, toastShower, bonusService, facebookApi, friendsHolder, clientProperties, challengeManager)
        {
            _createitemViewFunc = createitemViewFunc;
        }

        protected override DataViewBinding CreateScrollBinding(int initialSize, int maxItems)
        {
            // The scroll binding pairs InviteFriendsModel data with ListItemView rows. It is built
            // fresh from the sizes passed in by the base class.
            return new ListItemScrollBinding<InviteFriendsModel, ListItemView>(CreateChildProvider(initialSize, maxItems));
        }

        private ChildViewCreator<ListItemView> CreateChildProvider(int initialSize, int maxItems)
        {
            // The initialSize and maxItems arguments are passed through unchanged to the child
            // creator along with the row factory.
            return new ChildViewCreator<ListItemView>(_createitemViewFunc, initialSize, maxItems);
        }
    }
}
