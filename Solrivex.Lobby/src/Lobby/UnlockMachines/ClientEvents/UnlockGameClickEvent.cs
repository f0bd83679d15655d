/*
 * Analytics event for a button click on the unlock-game popup, built on a base event with
 * "UnlockGame" and "click". The pressed button's description becomes the event value, and the
 * machine id becomes the feature id.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.UnlockMachines.ClientEvents
{
    public class UnlockGameClickEvent : BaseClientEvent
    {
        private readonly ClickEventValue _clickEvent;
        private readonly string _machineId;

        public UnlockGameClickEvent(ClickEventValue clickEvent, string machineId, string additionalParams = null)
            : base("UnlockGame", "click")
        {
            _clickEvent = clickEvent;
            _machineId = machineId;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _clickEvent.GetDescription();
            model.FeatureId = _machineId;
        }
    }
}
