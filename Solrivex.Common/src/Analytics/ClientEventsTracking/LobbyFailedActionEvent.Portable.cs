/*
 * Client analytics event for a lobby action that failed. EventValue names the action by its
 * LobbyEventValue description, and AdditionalParams carries the error message as given.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    using Solrivex.Shared.Utils;

    public class LobbyFailedActionEvent : BaseClientEvent
    {
        private readonly LobbyEventValue _value;
        private readonly string _errorMessage;

        public LobbyFailedActionEvent(LobbyEventValue value, string errorMessage)
            : base("lobby", "lobbyFailedAction")
        {
            _value = value;
            _errorMessage = errorMessage;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();
            // A null message is passed through unchanged.
            model.AdditionalParams = _errorMessage;
        }
    }
}
