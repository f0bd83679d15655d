/*
 * Analytics event for a click on an unlock-game prompt, sent as "UnlockGame"/"click" with the
 * click kind and the machine id.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public class UnlockGameClickEvent : BaseClientEvent
    {
        private readonly ClickEventValue _clickEvent;
        private readonly string _machineId;

        public UnlockGameClickEvent(ClickEventValue clickEvent, string machineId, string additionalParams = null ) : base("UnlockGame", "click")
        {
          _clickEvent = clickEvent;
          _machineId = machineId;
        }
        /// <summary>
        /// Base fields are filled first, then the event value and feature id are overwritten with
        /// this event's data.
        /// </summary>
        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _clickEvent.GetDescription();
            model.FeatureId = _machineId;
        }
    }
}
