/*
 * A "login"/"welcomeGift" event whose initiator and value are enum descriptions. AdditionalParams
 * holds the error message set through WithError, or the reward amount when none was set.
 */
using System.Globalization;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class WelcomeGiftEvent : BaseClientEvent
    {
        private readonly WelcomeGiftEventValue _value;
        private readonly WelcomeGiftTriger _initiator;
        private readonly double _reward;
        private string _additional;

        public WelcomeGiftEvent(WelcomeGiftEventValue value, WelcomeGiftTriger initiator, double reward = 0.0) : base("login", "welcomeGift")
        {
            _value = value;
            _initiator = initiator;
            _reward = reward;
        }

        public WelcomeGiftEvent WithError(string msg)
        {
            _additional = msg;
            return this;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventInitiator = _initiator.GetDescription();
            model.EventValue = _value.GetDescription();
            // The reward uses the invariant culture so the decimal point stays a dot: 2.5 gives
            // "2.5", and the default 0.0 gives "0".
            model.AdditionalParams = _additional != null ? _additional : _reward.ToString(CultureInfo.InvariantCulture);
        }
    }
}
