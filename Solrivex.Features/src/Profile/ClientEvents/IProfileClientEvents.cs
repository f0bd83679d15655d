/*
 * Declares tracking for the profile popup and the profile edit popup, each reported as a
 * ProfileEventValue whose Description attribute gives its string form, e.g. FbConnect as
 * "fb_connect".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Profile.ClientEvents
{
    public enum ProfileEventValue
    {
        [Description( "displayed" )]
        Displayed,
        [Description( "closed" )]
        Closed,
        [Description( "fb_connect" )]
        FbConnect,
        [Description("fb_invite")]
        FbInvite,
        [Description("vip_club")]
        VipClub,
        [Description("edit_profile")]
        EditProfile,
        [Description("confirm")]
        Confirm,
        [Description("slot_clicked")]
        SlotClicked,
        [Description("privacy_policy")]
        PrivacyPolicy,
        [Description("terms")]
        Terms,
        [Description("support")]
        Support
    }
    
    public interface IProfileClientEvents
    {
        /// <summary>
        /// Both trackers take the same enum, so either one accepts any value, including values that
        /// only fit the other popup.
        /// </summary>
        void TrackProfilePopup( ProfileEventValue value );
        void TrackProfileEditPopup( ProfileEventValue value );
    }
}
