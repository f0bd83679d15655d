/*
 * A "spin"/"levelUp" event whose value is the fixed text "swipe", written after the base fields.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class SwipeLevelUpEvent : BaseClientEvent
    {
        public SwipeLevelUpEvent()
            : base("spin", "levelUp")
        {
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = "swipe";
        }
    }
}
