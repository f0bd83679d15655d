/*
 * InviteFriendsAction event recording the descriptions of its value and initiator, plus either an
 * error message set through WithError or a positive friends count.
 */
using Solrivex.Shared.Utils;
using System.Globalization;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class InviteFriendsActionEvent : BaseClientEvent
	{
		private readonly InviteFriendsEventValue _value;
		private readonly InviteFriendsEventInitiator _initiator;
		private readonly int _friendsCount;
		private string _msg;

		public InviteFriendsActionEvent(InviteFriendsEventValue value, InviteFriendsEventInitiator initiator, int friendsCount = 0) : base("InviteFriends", "InviteFriendsAction")
		{
			_value = value;
			_initiator = initiator;
			_friendsCount = friendsCount;
		}

		public InviteFriendsActionEvent WithError(string msg)
		{
			_msg = msg;
			return this;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _value.GetDescription();
			model.EventInitiator = _initiator.GetDescription();
			// Here the message takes priority: any non-null message, even an empty one, is used.
			// Otherwise a count above zero is written. With neither, additional parameters keep
			// whatever the base fill left.
			if (_msg != null)
				model.AdditionalParams = _msg;
			else if (_friendsCount > 0)
				model.AdditionalParams = _friendsCount.ToString(CultureInfo.InvariantCulture);
		}
	}
}
