/*
 * Implements IFacebookSettings with a fixed timeout and permission list but an application id read
 * through a delegate.
 */
using System;

namespace Facebook.Common
{
    public class FacebookSettings : IFacebookSettings
    {
        readonly Func<string> _appIdProvider;

        public FacebookSettings(Func<string> appIdProvider, TimeSpan timeout, string[] permissions)
        {
            _appIdProvider = appIdProvider;
            Timeout = timeout;
            Permissions = permissions;
        }
        /// <summary>
        /// Invokes the provider on every read, so the id can differ between reads after
        /// construction.
        /// </summary>
        public string ApplicationId => _appIdProvider.Invoke();

        public string[] Permissions { get; private set; }
        public TimeSpan Timeout { get; private set; }
    }
}
