/*
 * Spin levelUpEvent that exposes its level through Level, which BrowserAnalyticsService turns into
 * a level query, and writes it as the model value.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Spin
{
	public class LevelUpEvent : BaseClientEvent
	{
		private readonly int _level;
		public int Level => _level;

		public LevelUpEvent(int level) : base("spin", "levelUpEvent")
		{
			_level = level;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _level.ToString();
		}
	}
}
