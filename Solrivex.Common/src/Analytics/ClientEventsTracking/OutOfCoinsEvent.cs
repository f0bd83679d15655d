/*
 * A "spin"/"outOfCoins" event. The value is the enum's description and the initiator string is
 * copied as given. The popup version goes into AdditionalParams through ToString rather than
 * GetDescription, so it appears in its plain string form.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class OutOfCoinsEvent : BaseClientEvent
    {
        private readonly OutOfCoinsEventValue _value;
        private readonly PopupVersion _popupType;
        private readonly string _initiator;

        public OutOfCoinsEvent(OutOfCoinsEventValue value, PopupVersion popupType, string initiator) : base("spin", "outOfCoins")
        {
            _value = value;
            _popupType = popupType;
            _initiator = initiator;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _value.GetDescription();
            model.AdditionalParams = _popupType.ToString();
            model.EventInitiator = _initiator;
        }
    }
}
