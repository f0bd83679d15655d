/*
 * Analytics event for the challenge popup whose value is success or failed, chosen once from the
 * constructor flag, which defaults to success.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.Challenges.ClientEvents
{
    public class ChallengePopupClientEvent : BaseClientEvent
    {
        private readonly string _value;

        public ChallengePopupClientEvent(bool success = true) : base("challenges", "challenge_popup")
        {
            _value = success ? "success" : "failed";
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventValue = _value;

            base.FillEventModel(ref model);
        }
    }
}
