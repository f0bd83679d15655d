/*
 * Lobby analytics event "fbInvitationReward" for the Facebook invitation reward flow, built like
 * FBRewardEvent. The FBInvitationRewardValue description fills EventValue and the optional error
 * text fills AdditionalParams.
 */
namespace Solrivex.Common
{
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Shared.Utils;

    public class FbInvitationRewardEvent : BaseClientEvent
    {
        private readonly FBInvitationRewardValue _value;
        private string _additional;

        public FbInvitationRewardEvent(FBInvitationRewardValue value)
            : base("lobby", "fbInvitationReward")
        {
            _value = value;
            // Empty by default, so AdditionalParams is never null unless a null message is set
            // later.
            _additional = string.Empty;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();
            model.AdditionalParams = _additional;
        }

        /// <summary>
        /// Overwrites instead of appending, so only the last message set is reported.
        /// </summary>
        public FbInvitationRewardEvent WithErrorMessage(string message)
        {
            _additional = message;
            return this;
        }
    }

    public enum FBInvitationRewardValue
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
