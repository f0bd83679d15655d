/*
 * Analytics event for an unlock-game prompt being shown, sent as "UnlockGame"/"displayed" with the
 * display kind, the machine id and an extra parameter string.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public class UnlockGameDisplayedEvent : BaseClientEvent
    {
        private readonly DisplayEventValue _displayEventValue;
        private readonly string _additionalParam;
        private readonly string _machineId;

        public UnlockGameDisplayedEvent(DisplayEventValue displayEventValue, string additionalParam, string machineId) :
            base("UnlockGame", "displayed")
        {
            _displayEventValue = displayEventValue;
            _additionalParam = additionalParam;
            _machineId = machineId;
        }

        /// <summary>
        /// The base model is filled first. This event then sets three fields on top of it: the
        /// display description, the machine id as the feature id, and the additional param passed
        /// in as is.
        /// </summary>
        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _displayEventValue.GetDescription();
            model.FeatureId = _machineId;
            model.AdditionalParams = _additionalParam;
        }
    }
}
