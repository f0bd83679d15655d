/*
 * Builds the analytics client event sent in category "challenges" with action "congrats_popup".
 * The CongratsEvent's description string becomes the event value, and the caller's parameter
 * string is passed through unchanged.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges.ClientEvents
{
    public class ChallengeCongratsPopupEvent : BaseClientEvent
    {
        private readonly string _additionalParams;
        private readonly string _value;

        public ChallengeCongratsPopupEvent(CongratsEvent value, string additionalParams) : base("challenges", "congrats_popup")
        {
            _additionalParams = additionalParams;
            // The description is resolved once, here, so the event holds only strings from then on
            // and FillEventModel does no enum work.
            _value = value.GetDescription();
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventValue = _value;
            model.AdditionalParams = _additionalParams;
            base.FillEventModel(ref model);
        }
    }
}
