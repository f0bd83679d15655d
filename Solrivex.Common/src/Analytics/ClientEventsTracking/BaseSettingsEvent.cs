/*
 * Base for "settings" events that record a toggle. The bool given at construction becomes the
 * description of SerttingsEventValue.On when true and Off when false, written after the base
 * fields.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class BaseSettingsEvent : BaseClientEvent
    {
        private readonly bool _value;
        public BaseSettingsEvent(string eventName, bool value) : base("settings", eventName)
        {
            _value = value;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _value ? SerttingsEventValue.On.GetDescription() : SerttingsEventValue.Off.GetDescription();
        }
    }
}
