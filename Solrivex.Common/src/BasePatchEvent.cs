/*
 * Base for patch analytics events: passes "patches" and the event name to the base event and
 * records the patch name as the initiator.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Common
{
    public class BasePatchEvent : BaseClientEvent
    {
        private readonly string _patchName;

        public BasePatchEvent(string patchName, string eventName) :
            base("patches", eventName)
        {
            _patchName = patchName;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            // The base fill runs first, so the initiator set next is what stays in the model.
            base.FillEventModel(ref model);
            model.EventInitiator = _patchName;
        }
    }
}
