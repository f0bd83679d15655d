/*
 * Lobby AskFriends event holding a value, an initiator, an optional count and an optional error
 * message. WithErrorMessage sets the message and returns the same instance, so it can be chained.
 */
using Solrivex.Shared.Utils;
using System.Globalization;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class AskFriendsEvent : BaseClientEvent
	{
		private readonly AskFriendsEventValue _value;
		private readonly AskFriendsInitiator _initiator;
		private readonly int _count;
		private string _additional;

		public AskFriendsEvent(AskFriendsEventValue value, AskFriendsInitiator initiator, int count = 0) : base("lobby", "AskFriends")
		{
			_value = value;
			_initiator = initiator;
			_count = count;
			_additional = string.Empty;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _value.GetDescription();
			model.EventInitiator = _initiator.GetDescription();
			// A positive count takes priority over the message. With count 4, additional
			// parameters are 4 even if a message was set; with count 0 or less, they are the
			// message, which is empty by default.
			if (_count > 0)
				model.AdditionalParams = _count.ToString(CultureInfo.InvariantCulture);
			else
				model.AdditionalParams = _additional;
		}

		public AskFriendsEvent WithErrorMessage(string message)
		{
			_additional = message;
			return this;
		}
	}
}
