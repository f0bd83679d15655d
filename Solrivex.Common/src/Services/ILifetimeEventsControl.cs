/*
 * Skips the next resume, or returns an IDisposable for a section in which resumes are ignored.
 */
using System;

namespace Solrivex.Common.Services
{
    public interface ILifetimeEventsControl
    {
        void IgnoreNextResume();
        IDisposable IgnoreResumeSection();
    }
}
