/*
 * Reports invite screen analytics: friend loading and sending invitations, each succeeding or
 * failing, plus the screen loading and closing.
 */
using System;

namespace Solrivex.Features.InvitePopup.UI
{
    public interface IInviteAnalytics
    {
        void TrackFailedLoadingFriends( Exception e );

        void TrackSucceedLoadingFriends();

        void TrackInvitationsFailed( Exception e );

        void TrackInvitationsSucceed( int count, string contentId = null );

        void TrackLoadingScreen();

        void TrackCloseScreen();
    }
}
