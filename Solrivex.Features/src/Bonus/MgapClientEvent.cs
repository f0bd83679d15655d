/*
 * Analytics event in the mgap category that carries one string value. The base fills the model
 * first, then EventValue is set to that value.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.Bonus
{
    public class MgapClientEvent : BaseClientEvent
    {
        private readonly string _value;

        public MgapClientEvent(string eventName, string value) : base("mgap", eventName)
        {
            _value = value;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _value;
        }
    }
}
