/*
 * Lobby beSocialClick event whose only extra model field is the description text of the value.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class BeSocialClickEvent : BaseClientEvent
	{
		private readonly BeSocialValue _value;

		public BeSocialClickEvent(BeSocialValue value) : base("lobby", "beSocialClick")
		{
			_value = value;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _value.GetDescription();
		}
	}
}
