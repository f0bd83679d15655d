/*
 * Obtains a session token by authorizing once with a device authorization key and caching the
 * returned session. The token getter resolves an authorization service from a lifetime scope,
 * takes the key from the base holder and blocks until the key authorization finishes.
 */
using System;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;

namespace SlotTestEngine
{
    public class SlotAuthorization : AuthorizationHolder
    {
        private readonly IClientProperties _clientProperties;
        private readonly ISettingsSection _settings;
        private IAuthorizationService _authorizationService;
        private readonly IAuthorizationHolder _authorizationHolder;

        /// <summary>
        /// Factory called once per authorization attempt, so each attempt resolves the service from
        /// the scope it returns.
        /// </summary>
        private readonly Func<ILifetimeScope> _scope;

        private string _sessionToken;
        
        public SlotAuthorization(ISettingsManager settingsManager, IClientProperties clientProperties, Func<ILifetimeScope> scope)
            : base(settingsManager, clientProperties)
        {
            _clientProperties = clientProperties;
            _settings = settingsManager.GetMainSection("authorization");
            _scope = scope;
        }
        
        public override string SessionToken
        {
            get
            {
                // The resolved service doubles as the "already authorized" flag and is stored
                // only after authorization completes, so a failed authorization is retried on
                // the next read.
                if (this._authorizationService == null)
                {
                    var scope = this._scope();
                    var authorizationService = scope.Resolve<IAuthorizationService>();
                    // The key comes from the base AuthorizationHolder, which was constructed with
                    // the same settings manager and client properties.
                    var key = base.GetAuthorizationKey();
                    string authorizationKey = key.AuthorizationKey;

                    var authorizeByKey = authorizationService.AuthorizeByKey(authorizationKey);
                    // Blocks the getter until the server answers; if the task faults, Wait throws
                    // and neither field is assigned.
                    authorizeByKey.Wait();

                    DeviceAuthorizationResult result = authorizeByKey.Result;
                    string sessionToken = result.Session;
                    this._sessionToken = sessionToken;
                    this._authorizationService = authorizationService;
                }

                return this._sessionToken;
            }
        }

    }


}
