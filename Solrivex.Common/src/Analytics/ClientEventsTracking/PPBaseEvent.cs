/*
 * Base for "payment_page" events whose derived types pass themselves as T, so WithInAppId chains
 * return the derived type through Self. FillEventModel writes the initiator, option type,
 * additional text and in-app id every time, so any that were never set become null in the model.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public abstract class PPBaseEvent<T> : BaseClientEvent where T : PPBaseEvent<T>
    {
        private readonly string _initiator;
        private readonly int _ppId;
        private readonly string _ppOptionType;
        protected string Additional;
        private string _inAppId;

        protected PPBaseEvent(string eventName, string initiator, int ppId, string ppOptionType, string additional)
            : base("payment_page", eventName)
        {
            _initiator = initiator;
            _ppId = ppId;
            _ppOptionType = ppOptionType;
            Additional = additional;
        }

        protected abstract T Self { get; }

        public T WithInAppId(string id)
        {
            _inAppId = id;
            return Self;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventInitiator = _initiator;
            model.Subfeature = _ppOptionType;
            // A payment page id of -1 leaves FeatureId as the base set it; any other id, such as
            // 7, is written as "7".
            if (_ppId != -1)
                model.FeatureId = _ppId.ToString();

            model.AdditionalParams = Additional;
            model.EventInitiatorId = _inAppId;
        }
    }
}
