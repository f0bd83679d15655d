/*
 * Shared base for "inapp" events whose derived types pass themselves as T. WithPaymentPageId
 * returns the derived type through Self, so a chain can go on with that type's own builder
 * methods. FillEventModel writes pictureUrl as AdditionalParams and sets the two id fields only
 * when they hold values.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public abstract class BaseInappEvent<T> : BaseClientEvent where T : BaseInappEvent<T>
    {
        protected readonly int? _inappId;
        protected string _additional;
        protected int? _ppId;

        protected BaseInappEvent(string eventName, int? inappId, string pictureUrl)
            : base("inapp", eventName)
        {
            _inappId = inappId;
            _additional = pictureUrl;
        }

        protected abstract T Self { get; }

        public T WithPaymentPageId(int id)
        {
            _ppId = id;
            return Self;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.AdditionalParams = _additional;
            if (_inappId.HasValue) model.FeatureId = _inappId.Value.ToString();
            if (_ppId.HasValue) model.Subfeature = _ppId.Value.ToString();
        }
    }
}
