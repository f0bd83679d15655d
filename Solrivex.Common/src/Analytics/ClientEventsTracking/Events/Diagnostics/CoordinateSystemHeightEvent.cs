/*
 * Diagnostics event that reports a coordinate system height, writing the integer to the model
 * value as decimal text, for example 1080 as "1080".
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Diagnostics
{
	class CoordinateSystemHeightEvent : BaseClientEvent
	{
		private readonly int _coordinateSystemHeight;

		public CoordinateSystemHeightEvent(int coordinateSystemHeight) : base("diagnostics", "coordinate_system_height")
		{
			_coordinateSystemHeight = coordinateSystemHeight;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _coordinateSystemHeight.ToString();
		}
	}
}
