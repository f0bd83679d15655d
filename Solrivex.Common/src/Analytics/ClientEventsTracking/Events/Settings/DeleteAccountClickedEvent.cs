/*
 * Internal settings event whose model value is always the literal clicked.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Settings
{
	internal class DeleteAccountClickedEvent : BaseClientEvent
	{
		public DeleteAccountClickedEvent() : base("settings", "devele_account")
		{
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = "clicked";
		}
	}
}
