/*
 * Lobby SendGifts event recording the value's description as value and the feature's description
 * as feature id. Additional parameters hold either a positive count or an error message.
 */
using Solrivex.Shared.Utils;
using System.Globalization;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class SendGiftsEvent : BaseClientEvent
	{
		private readonly SendGiftsEventValue _value;
		private readonly SendGiftsFeature _feature;
		private readonly int _count;
		private string _additional;

		public SendGiftsEvent(SendGiftsEventValue value, SendGiftsFeature feature, int count = 0) : base("lobby", "SendGifts")
		{
			_value = value;
			_feature = feature;
			_count = count;
			_additional = string.Empty;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _value.GetDescription();
			model.FeatureId = _feature.GetDescription();
			// A count above zero replaces the message. With the default count of 0, the message
			// from WithErrorMessage is sent, or an empty string if none was set.
			if (_count > 0)
				model.AdditionalParams = _count.ToString(CultureInfo.InvariantCulture);
			else
				model.AdditionalParams = _additional;
		}

		public SendGiftsEvent WithErrorMessage(string message)
		{
			_additional = message;
			return this;
		}
	}
}
