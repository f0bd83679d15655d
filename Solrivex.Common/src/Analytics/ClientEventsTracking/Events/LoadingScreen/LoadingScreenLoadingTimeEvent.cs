/*
 * LoadingScreen DownloadTime event carrying a duration that the caller has already measured in
 * milliseconds, written to the model value as decimal text.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.LoadingScreen
{
	public class LoadingScreenLoadingTimeEvent : BaseClientEvent
	{
		private readonly long _timeMillisec;

		public LoadingScreenLoadingTimeEvent(long timeMillisec) :base("LoadingScreen", "DownloadTime")
		{
			_timeMillisec = timeMillisec;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _timeMillisec.ToString();
		}
	}
}
