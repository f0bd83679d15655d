/*
 * Client event whose model carries the boolean status as its value text, True or False, and the
 * info string unchanged as additional parameters.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking.Events
{
	public class AdInfoEvent : BaseClientEvent
	{
		private bool _status;
		private string _info;

		public AdInfoEvent(bool status, string info) : base("ad_info", "ad_info")
		{
			_status = status;
			_info = info;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _status.ToString();
			model.AdditionalParams = _info;
		}
	}
}
