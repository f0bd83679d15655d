/*
 * A general-purpose event whose type and name are given directly. Its optional fields are set by
 * chained With calls, each storing one string and returning the same instance. FillEventModel
 * fills the base fields, then overwrites a model field only where the matching value is not null,
 * so unset fields keep whatever the base wrote. The download analytics build their diagnostic
 * events this way.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class FluentClientEvent : BaseClientEvent
    {
        private string _eventValue;
        private string _additionalParams;
        private string _featureId;
        private string _eventInitiator;
        private string _eventInitiatorId;
        private string _transactionId;
        private string _subfeature;

        /// <summary>
        /// Only the value is readable from outside; the other optional fields are visible only in
        /// the filled model.
        /// </summary>
        public string EventValue
        {
            get { return _eventValue; }
        }

        public FluentClientEvent(string eventType, string eventName)
            : base(eventType, eventName)
        {
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            // Passing null to a With method has the same effect as never calling it, while an
            // empty string does overwrite the model field.
            if (_eventValue != null)
            {
                model.EventValue = _eventValue;
            }
            if (_additionalParams != null)
            {
                model.AdditionalParams = _additionalParams;
            }
            if (_featureId != null)
            {
                model.FeatureId = _featureId;
            }
            if (_subfeature != null)
            {
                model.Subfeature = _subfeature;
            }
            if (_eventInitiator != null)
            {
                model.EventInitiator = _eventInitiator;
            }
            if (_eventInitiatorId != null)
            {
                model.EventInitiatorId = _eventInitiatorId;
            }
            if (_transactionId != null)
            {
                model.TransactionId = _transactionId;
            }
        }

        /// <summary>
        /// Calling it again replaces the earlier value, so the last call before FillEventModel
        /// wins.
        /// </summary>
        public FluentClientEvent WithEventValue(string eventValue)
        {
            _eventValue = eventValue;
            return this;
        }

        public FluentClientEvent WithAdditionalParams(string additionalParams)
        {
            _additionalParams = additionalParams;
            return this;
        }

        public FluentClientEvent WithFeatureId(string featureId)
        {
            _featureId = featureId;
            return this;
        }

        public FluentClientEvent WithSubfeature(string subfeature)
        {
            _subfeature = subfeature;
            return this;
        }

        public FluentClientEvent WithInitiator(string eventInitiator)
        {
            _eventInitiator = eventInitiator;
            return this;
        }

        public FluentClientEvent WithInitiatorId(string initiatorId)
        {
            _eventInitiatorId = initiatorId;
            return this;
        }

        public FluentClientEvent WithTransactionId(string transactionId)
        {
            _transactionId = transactionId;
            return this;
        }
    }
}
