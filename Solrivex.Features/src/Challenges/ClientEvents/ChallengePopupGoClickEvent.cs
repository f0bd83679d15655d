/*
 * Analytics event for a go click on a challenge task; the task id becomes its decimal string at
 * construction, e.g. 42 gives "42", and is sent as the value.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.Challenges.ClientEvents
{
    public class ChallengePopupGoClickEvent : BaseClientEvent
    {
        private readonly string _value;

        public ChallengePopupGoClickEvent(long taskId) : base(
            "challenges",
            "go_click")
        {
            _value = taskId.ToString();
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventValue = _value;

            base.FillEventModel(ref model);
        }
    }
}
