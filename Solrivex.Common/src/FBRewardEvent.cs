/*
 * Lobby analytics event "fbReward" for the Facebook reward flow. The step's description goes to
 * EventValue and an optional error message to AdditionalParams. WithErrorMessage replaces the
 * message and returns the same instance for chaining.
 */
namespace Solrivex.Common
{
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Shared.Utils;

    public class FBRewardEvent : BaseClientEvent
    {
        private readonly FBRewardValue _value;
        private string _additional;

        public FBRewardEvent(FBRewardValue value)
            : base("lobby", "fbReward")
        {
            _value = value;
            // Starts empty so that AdditionalParams is an empty string, not null, when no error
            // message is attached.
            _additional = string.Empty;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();
            model.AdditionalParams = _additional;
        }

        public FBRewardEvent WithErrorMessage(string message)
        {
            _additional = message;
            return this;
        }
    }

    public enum FBRewardValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("collected")]
        Collected,

        [Description("failed")]
        Failed
    }
}
