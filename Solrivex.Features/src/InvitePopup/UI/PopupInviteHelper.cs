/*
 * Adapts the shared invite flow to a popup that may already hold its friends and reward data. When
 * the caller supplies either one, the overridden loaders return it as a completed task; when it is
 * null, the base helper loads it instead. Rows for the friend list come from the supplied view
 * factory function, wrapped in a child view creator and an InviteItemScrollBinding so that only
 * InviteFriendsModel items get a GiftRequestItem row.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Downloading;
using Solrivex.Common.Scroll;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.AskForGifts.UI;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Toasts;
using Facebook.Common;
using Pulse.MVC;
using Solrivex.Features.HourlyBonus.Services;

namespace Solrivex.Features.InvitePopup.UI
{
    public class PopupInviteHelper : InviteHelper
    {
        private readonly List<InviteFriendsModel> _friends ;
        private readonly InvitationRewardInfo _rewardInfo;
        /// <summary>
        /// Factory for one row view, handed on to the child view creator whenever it needs a new
        /// row.
        /// </summary>
        private readonly Func<GiftRequestItem> _createitemViewFunc;

        public PopupInviteHelper(List<InviteFriendsModel> friends, InvitationRewardInfo rewardInfo, Func<GiftRequestItem> createitemViewFunc, Func<IconModelBase, IDownloadTask> downloadTaskCreator, IInviteView view, SelectableScrollMediator selectMediator, ScrollIconDownloader scrollIconDownloader, IInviteAnalytics analytics, IFriendsRefresher friendsRefresher, IToastShower toastShower, IBonusService bonusService, IFacebookApi facebookApi, IFriendsHolder friendsHolder, IClientProperties clientProperties, IChallengeManager challengeManager)
            : base(view, selectMediator, scrollIconDownloader, downloadTaskCreator, analytics, friendsRefresher, toastShower, bonusService, facebookApi, friendsHolder, clientProperties, challengeManager)
        {
            _friends = friends;
            _rewardInfo = rewardInfo;
            _createitemViewFunc = createitemViewFunc;
        }

        /// <summary>
        /// The base helper chooses initialSize and maxItems; they are passed on unchanged to bound
        /// how many row views are created.
        /// </summary>
        protected override DataViewBinding CreateScrollBinding(int initialSize, int maxItems)
        {
            return new InviteItemScrollBinding<InviteFriendsModel>(CreateChildProvider(initialSize, maxItems));
        }

        private ChildViewCreator<GiftRequestItem> CreateChildProvider(int initialSize, int maxItems)
        {
            return new ChildViewCreator<GiftRequestItem>(_createitemViewFunc, initialSize, maxItems);
        }

        protected override Task<InvitationRewardInfo> GetInvitationRewardInfo()
        {
            // With no preset reward the base helper fetches it; a preset one skips that request.
            if (_rewardInfo == null)
                return base.GetInvitationRewardInfo();
            // Task.FromResult gives an already completed task, so callers awaiting it continue
            // without a server request.
            return Task.FromResult(_rewardInfo);
        }

        protected override Task<List<InviteFriendsModel>> LoadFriends(IFacebookApi facebookApi, Pulse.Size avatarSize)
        {
            // Friends passed in by the caller are shown as is; otherwise the base helper loads
            // them from Facebook with the given avatar size.
            if (_friends == null)
                return base.LoadFriends(facebookApi, avatarSize);

            // The caller's own list instance is returned, not a copy.
            return Task.FromResult(_friends);
        }
    }
}
