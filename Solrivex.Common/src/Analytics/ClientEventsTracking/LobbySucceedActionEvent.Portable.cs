/*
 * Client analytics event "lobbySucceedAction" with the action's description in EventValue. Unlike
 * the failure event, it does not set AdditionalParams itself.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    using Solrivex.Shared.Utils;

    public class LobbySucceedActionEvent : BaseClientEvent
    {
        private readonly LobbyEventValue _value;

        public LobbySucceedActionEvent(LobbyEventValue value)
            : base("lobby", "lobbySucceedAction")
        {
            _value = value;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();
        }
    }

    /// <summary>
    /// Lobby actions shared by the success and failure events; the Description strings are the
    /// values written out.
    /// </summary>
    public enum LobbyEventValue
    {
        [Description("gifts")]
        Gifts,

        [Description("friends")]
        Friends,

        [Description("leaderboard")]
        Leaderboard,

        [Description("settings")]
        Settings,

        [Description("fullscreen")]
        Fullscreen
    }
}
