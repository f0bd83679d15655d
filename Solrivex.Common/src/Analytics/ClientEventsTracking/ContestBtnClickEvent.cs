/*
 * Records a "contest"/"contestBtnLobbyClick" event whose value is the constant "1", so each
 * tracked instance counts as one click.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class ContestBtnClickEvent : BaseClientEvent
    {
        public ContestBtnClickEvent() : base("contest", "contestBtnLobbyClick")
        {
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = "1";
        }
    }
}
