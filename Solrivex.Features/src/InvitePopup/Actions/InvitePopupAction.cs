/*
 * Flow action registered as "fb_invite" that opens the invite popup for Facebook players. It loads
 * the invitation reward and the invitable friends, and starts InvitePopupOperation only if at
 * least one friend was found. A user cancellation reported by Facebook ends the action quietly,
 * while other Facebook errors are logged.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.InvitePopup.UI;
using Pulse;
using Solrivex.Features.HourlyBonus.Services;

namespace Solrivex.Features.InvitePopup.Actions
{
    [FlowAction("fb_invite")]
    public class InvitePopupAction : IFlowAction
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IBonusService _bonusService;
        private readonly IFacebookApi _facebookApi;
        private readonly IAnalyticsService _analyticsService;
        private readonly Size _avatarSize;

        public InvitePopupAction(IAuthorizationHolder authorizationHolder, IBonusService bonusService, IFacebookApi facebookApi, IViewFactory viewFactory, IAnalyticsService analyticsService)
        {
            _authorizationHolder = authorizationHolder;
            _bonusService = bonusService;
            _facebookApi = facebookApi;
            _analyticsService = analyticsService;

            // A temporary list item view is created only to read the avatar size used when loading
            // friend pictures, and it is disposed right away.
            using (var listItemView = viewFactory.CreateView<ListItemView>())
                _avatarSize = listItemView.AvatarSize;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // для стендалонов бонус запрашивается для отображения в попапе диалога выбора друга
            // но эта кнопка должна быть видима только для фейсбучных игроков
            if (_authorizationHolder.IsStandAlone)
                return;

            try
            {
                // The reward is fetched before the friend list, and a failure in either skips the
                // popup. Exceptions that are not Facebook exceptions propagate to the caller.
                var bonus = await InviteHelper.GetInvitationRewardInfo(_bonusService).ConfigureAwait(false);
                var facebookFriends = await InviteHelper.LoadInvitableFriends(_facebookApi, _avatarSize).ConfigureAwait(false);
                if (facebookFriends.Count > 0)
                {
                    await environment.Context.StartOperation<InvitePopupOperation>(facebookFriends, bonus).ConfigureAwait(false);
                }
            }
            catch (FacebookUserCancelledException)
            {
            }
            catch (FacebookException e)
            {
                _analyticsService.LogException(e);
            }
        }
    }
}
