/*
 * Two events, raised on app pause and on app resume.
 */
using System;

namespace Solrivex.Features.Common
{
    public interface IAppPauseResumeEvents
    {
        event Action Paused;
        event Action Resumed;
    }
}
