/*
 * Client analytics event recording which share target was clicked in the lobby. The base
 * constructor gets "lobby" and "beSocialClick", and FillEventModel lets the base fill its fields
 * first, then writes the target's Description string into EventValue.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    using Solrivex.Shared.Utils;

    public class BeSocialClickEvent : BaseClientEvent
    {
        private readonly BeSocialValue _value;

        public BeSocialClickEvent(BeSocialValue value)
            : base("lobby", "beSocialClick")
        {
            _value = value;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();
        }
    }

    /// <summary>
    /// Share targets; each member's Description text, not its name, is what FillEventModel writes
    /// out.
    /// </summary>
    public enum BeSocialValue
    {
        [Description("shareMore")]
        ShareMore,

        [Description("whatsApp")]
        WhatsApp,

        [Description("sms")]
        Sms,

        [Description("email")]
        Email,

        [Description("viber")]
        Viber,

        [Description("twitter")]
        Twitter,

        [Description("facebook")]
        Facebook
    }
}
