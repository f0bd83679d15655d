/*
 * Diagnostics launch event whose model always sets additional parameters to the literal None.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.App
{
	public class LaunchEvent : BaseClientEvent
	{
		public LaunchEvent() : base("diagnostics", "launch")
		{
		}
		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.AdditionalParams = "None";
		}
	}
}
