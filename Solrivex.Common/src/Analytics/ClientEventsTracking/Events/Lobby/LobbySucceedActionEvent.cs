/*
 * Lobby lobbySucceedAction event whose only extra model field is the action's description as
 * value.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class LobbySucceedActionEvent : BaseClientEvent
	{
		private readonly LobbyEventValue _value;

		public LobbySucceedActionEvent(LobbyEventValue value) : base("lobby", "lobbySucceedAction")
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
