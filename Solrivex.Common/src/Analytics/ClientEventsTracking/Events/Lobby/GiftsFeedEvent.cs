/*
 * Lobby GiftsFeed event carrying the value's description as value and an error message as
 * additional parameters. The message is empty by default.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class GiftsFeedEvent : BaseClientEvent
	{
		private readonly GiftsFeedEventValue _value;
		private string _additional;

		public GiftsFeedEvent(GiftsFeedEventValue value) : base("lobby", "GiftsFeed")
		{
			_value = value;
			_additional = string.Empty;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _value.GetDescription();
			model.AdditionalParams = _additional;
		}

		/// <summary>
		/// Overwrites any earlier message and returns the same instance for chaining.
		/// </summary>
		public GiftsFeedEvent WithErrorMessage(string message)
		{
			_additional = message;
			return this;
		}
	}
}
