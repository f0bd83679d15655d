/*
 * Declares tracking for the share-sheet flow, from display and link creation to the reward popup
 * and the chosen app. Two enums use Description strings to name where sharing started and what the
 * reward popup did.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ShareSheet.ClientEvents
{
    public enum SharingInitiator
    {
        [Description( "settings" )]
        Settings,
        [Description( "share_sheet" )]
        ShareSheet,
        [Description( "gifts" )]
        Gifts
    }

    public enum RewardPopupValue
    {
        [Description( "displayed" )]
        Displayed,
        [Description( "closed" )]
        Closed,
        [Description( "collected" )]
        Collected
    }

    public interface IShareSheetClientEvents
    {
        void ShareSheetDisplayed();
        void LinkCreationFailed( SharingInitiator initiator );
        void SharingInitiated( SharingInitiator initiator, string inviteId, string message );
        /// <summary>
        /// Takes a numeric user id, unlike SharingInitiated, which carries a string invite id.
        /// </summary>
        void LinkOpen( long userId );
        void RewardPopup( RewardPopupValue rewardValue );
        void TargetApplicationChosen( string applicationName );
    }
}
