/*
 * Analytics event for a profile button click in the lobby, sent with type "profile" and a fixed
 * event value of "1".
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.Profile.ClientEvents
{
    public class ProfileBtnClickEvent : BaseClientEvent
    {
        public ProfileBtnClickEvent() : base("profile", "profileBtnLobbyClick")
        {
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            // The base fills the type and name given in the constructor first, then the value is
            // set on the same model.
            base.FillEventModel(ref model);
            model.EventValue = "1";
        }
    }
}
