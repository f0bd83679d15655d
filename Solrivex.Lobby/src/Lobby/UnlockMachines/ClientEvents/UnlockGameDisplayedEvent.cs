/*
 * Analytics event sent when the unlock-game popup displays an icon, built on a base event with
 * "UnlockGame" and "displayed". It records which kind of icon was shown, using the machine id as
 * the feature id.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.UnlockMachines.ClientEvents
{
    public class UnlockGameDisplayedEvent : BaseClientEvent
    {
        private readonly DisplayEventValue _displayEventValue;
        private readonly string _additionalParam;
        private readonly string _machineId;

        public UnlockGameDisplayedEvent(DisplayEventValue displayEventValue, string additionalParam, string machineId)
            : base("UnlockGame", "displayed")
        {
            _displayEventValue = displayEventValue;
            _additionalParam = additionalParam;
            _machineId = machineId;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _displayEventValue.GetDescription();
            model.FeatureId = _machineId;
            // Callers pass either the icon's download URI or a fixed marker string here.
            model.AdditionalParams = _additionalParam;
        }
    }
}
