/*
 * Declares three high roller room reporting calls, each taking a HighRollerClientEventValue whose
 * members carry lowercase Description labels.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.HighRollerRoom.ClientEvents
{
    public interface IHighRollerClientEvents
    {
        void RoomEvent(HighRollerClientEventValue eventName);
        void CongratsEvent(HighRollerClientEventValue eventName);
        void WelcomeEvent(HighRollerClientEventValue eventName);
    }

    public enum HighRollerClientEventValue
    {
        [Description("show")]
        Show,
        /// <summary>
        /// The member Close carries the label "closed".
        /// </summary>
        [Description("closed")]
        Close,
        [Description("click")]
        Click,
    }
}
