/*
 * Login retention event that exposes its day number through Day, which BrowserAnalyticsService
 * reads, and writes it as the model value.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Login
{
	public class RetentionEvent : BaseClientEvent
	{
		private readonly int _day;
		public int Day => _day;

		public RetentionEvent(int day) : base("login", "retention")
		{
			_day = day;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _day.ToString();
		}
	}
}
