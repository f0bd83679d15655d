/*
 * Personal-offer UI events (opened, closed, expired, failed, purchase started), plus the enums the
 * offer events use. POActionEvent derives from POBaseEventWithParams, so a caller can chain
 * WithParams to attach image URL, timer, end value and price before tracking. Its FillEventModel
 * fills the offer fields through the base chain first, then puts the action's description in
 * EventValue.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    using Solrivex.Network.Api.Payment.Dto;
    using Solrivex.Shared.Utils;

    public class POActionEvent : POBaseEventWithParams
    {
        private readonly POActionValue _value;

        public POActionEvent(POActionValue value, POInitiator initiator, PersonalOffer offer)
            : base("poAction", initiator, offer)
        {
            _value = value;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _value.GetDescription();
        }
    }

    public enum POActionValue
    {
        [Description("opened")]
        Opened,

        [Description("closed")]
        Closed,

        [Description("expired")]
        Expired,

        [Description("fail")]
        Fail,

        [Description("startPurchase")]
        StartPurchase
    }

    /// <summary>
    /// Where the offer was opened from; POBaseEvent writes its description to EventInitiator.
    /// </summary>
    public enum POInitiator
    {
        [Description("popup")]
        Popup,

        [Description("sale_button")]
        SaleButton
    }

    /// <summary>
    /// Purchase steps for personal offers. Failed is written as "fail", the same text as
    /// PPPurchaseValue.Fail.
    /// </summary>
    public enum POPurchaseValue
    {
        [Description("started")]
        Started,

        [Description("finished")]
        Finished,

        [Description("canceled")]
        Canceled,

        [Description("fail")]
        Failed
    }

    public enum PPPurchaseValue
    {
        [Description("started")]
        Started,

        [Description("finished")]
        Finished,

        [Description("canceled")]
        Canceled,

        [Description("fail")]
        Fail
    }
}
