/*
 * Lobby failure event that pairs the failed action's description as value with the error message,
 * passed through as given, as additional parameters.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class LobbyFailedActionEvent : BaseClientEvent
	{
		private readonly LobbyEventValue _value;
		private readonly string _errorMessage;

		public LobbyFailedActionEvent(LobbyEventValue value, string errorMessage) : base("lobby", "lobbyFailedAction")
		{
			_value = value;
			_errorMessage = errorMessage;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _value.GetDescription();
			model.AdditionalParams = _errorMessage;
		}
	}
}
