/*
 * Three "contest" events that each report the constant value "1" after the base fields, so every
 * tracked instance counts once. Only the collect-click event carries extra data: the contest id.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class ContestWinEvent : BaseClientEvent
    {
        public ContestWinEvent() : base("contest", "contestWin")
        {
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = "1";
        }
    }

    public class ContestCollectClickEvent : BaseClientEvent
    {
        private readonly long _contestId;

        public ContestCollectClickEvent(long contestId) : base("contest", "collectClick")
        {
            _contestId = contestId;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = "1";
            // The long id is written in decimal as FeatureId, so contest 42 gives "42".
            model.FeatureId = _contestId.ToString();
        }
    }

    public class ContestArrowClickEvent : BaseClientEvent
    {
        public ContestArrowClickEvent() : base("contest", "arrowClicks")
        {
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = "1";
        }
    }
}
