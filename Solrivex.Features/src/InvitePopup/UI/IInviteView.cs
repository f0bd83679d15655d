/*
 * Describes the invite friends view: a selectable scroll list set up from a model and binding,
 * invite button states, the invitation reward value, the all-in-game and no-friends states, and an
 * error display.
 */
using System;
using Solrivex.Features.Common.UI.Common;
using Pulse;
using Pulse.MVC;

namespace Solrivex.Features.InvitePopup.UI
{
    public interface IInviteView : ISelectableScrollView
    {
        void InitInviteView();
        void Lobby_invite();

        void InviteBtn_dis();

        void InviteBtn_up();

        void InviteScrollingArea_hide_msg();

        Size        GetListItemAvatarSize();

        Vector2D InvitePosition { get; }

        void SetInvitationRewardValue( double value );
        void HideInvitationRewardValue();
        void AllInGame();
        void NoFriends();
        void SetupInviteScroll( InviteFriendsScrollModel inviteScrollModel, DataViewBinding inviteScrollBinding );

        void SetError( Exception exception );
    }
}
