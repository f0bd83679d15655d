/*
 * Contest rules_popup event whose model value is the GetDescription text of the given
 * ContestRulesValue.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Contest
{
    public class ContestRulesEvent : BaseClientEvent
    {
        private readonly ContestRulesValue _value;

        public ContestRulesEvent(ContestRulesValue value) : base("contest", "rules_popup")
        {
            _value = value;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _value.GetDescription();
        }
    }
}
