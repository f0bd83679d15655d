/*
 * Events raised when the application pauses and when it resumes.
 */
using System;

namespace Solrivex.Lobby.Lobby
{
    public interface IAppPauseResumeEvents
    {
        event Action Paused;
        event Action Resumed;
    }
}
