/*
 * Process-wide singleton that turns platform pause and resume calls into Paused and Resumed
 * events. A resume is forwarded only after a pause. Both events start with an empty delegate, so
 * raising them needs no null check.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Features.Common;

namespace Solrivex.Lobby.Lobby
{
    public class AppPauseResumeEvents : IAppPauseResumeEvents
    {
        private static readonly AppPauseResumeEvents _instance = new AppPauseResumeEvents();

        public static AppPauseResumeEvents Instance
        {
            get { return _instance; }
        }

        public event Action Paused = delegate {};
        public event Action Resumed = delegate {};

        private bool Suspended { get; set; } = false;

        public void OnPaused()
        {
            Suspended = true;
            Paused();
        }

        public void OnResumed()
        {
            if (!Suspended)
                return;

            Suspended = false;
            Resumed();
        }
    }
}
