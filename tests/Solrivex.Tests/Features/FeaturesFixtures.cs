/*
 * Fake watcher for both user updates and app resumes: registering adds the listener to one shared
 * list and unregistering removes it, so tests can see who is registered.
 */
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Features.Common;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The user-update and app-resume watchers, which the services register with on start.
    /// </summary>
    class Watchers : IUserUpdateWatcher, IAppResumeWatcher
    {
        /// <summary>
        /// Holds both kinds of listener; a duplicate is kept, and unregistering drops only its
        /// first match.
        /// </summary>
        public readonly List<object> Listeners = new List<object>();

        public void RegisterListener(IUserSafeUpdateListener listener) => Listeners.Add(listener);
        public void UnregisterListener(IUserSafeUpdateListener listener) => Listeners.Remove(listener);
        public void RegisterListener(IAppResumeListener listener) => Listeners.Add(listener);
        public void UnregisterListener(IAppResumeListener listener) => Listeners.Remove(listener);
    }
}
