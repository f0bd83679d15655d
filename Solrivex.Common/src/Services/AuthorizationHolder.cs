/*
 * Keeps the current device authorization in memory and persists its key, type and JWT to the
 * "authorization" settings section. A lightweight result skips persistence and lives only in
 * memory, where it shadows the persisted values. SetAuthorization replaces the state: it rejects
 * failed results, stores the key, swaps the result under a lock, pushes its client config
 * properties into IClientProperties, and rebuilds permission settings from them. It raises
 * AuthorizationChanged when no result was held or the auth id or type differs. AuthId, UserId,
 * SessionToken and PlatformId read under the same lock.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Services;

namespace Solrivex.Common.Services
{
    public class AuthorizationHolder : IAuthorizationHolder, ISessionHolder
    {
        public const string AuthorizationSettings = "authorization";
        public const string AuthorizationKey = "authorizationKey";
        public const string TypeKey = "authorizationType";
        public const string JwtKey = "jwt";
        public const string AuthorizationTypeSA = "SA";
        public const string AuthorizatioTypeFacebook = "facebook";

        private readonly IClientProperties _clientProperties;
        private readonly ISettingsSection _settings;
        private readonly object _authorizationLock = new object();

        private readonly IFacebookSettingsManager _localSettingsManager;
        private DeviceAuthorizationResult _authorization;
        private long _requestSequenceNumber = 0;
        private Dictionary<string, string> _storedProperties = new Dictionary<string, string>();

        /// <summary>
        /// Set only by a lightweight SetAuthorization and cleared by a full one; while set,
        /// GetAuthorizationKey returns it instead of reading settings.
        /// </summary>
        private StoredAuthorization _lightweightAuthorization;

        public AuthorizationHolder(ISettingsManager settingsManager, IClientProperties clientProperties, IFacebookSettingsManager localSettingsManager)
        {
            _clientProperties = clientProperties;
            _settings = settingsManager.GetMainSection(AuthorizationSettings);
            _localSettingsManager = localSettingsManager;
        }

        /// <summary>
        /// A missing or empty persisted key yields null even if a type or JWT is stored; otherwise
        /// type and JWT may be null inside the result.
        /// </summary>
        public StoredAuthorization GetAuthorizationKey()
        {
            if (_lightweightAuthorization != null)
            {
                return _lightweightAuthorization;
            }

            string authorizationKey;
            string type;
            string jwt;
            authorizationKey = _settings.GetSafe(AuthorizationKey, null);
            type = _settings.GetSafe(TypeKey, null);
            jwt = _settings.GetSafe(JwtKey, null);

            return string.IsNullOrEmpty(authorizationKey) ? null : new StoredAuthorization(authorizationKey, type, jwt);
        }

        public DeviceAuthorizationResult GetAutorizationResult()
        {
            return _authorization;
        }

        /// <summary>
        /// Only the persisted key and JWT are deleted; the type entry and any in-memory lightweight
        /// authorization remain, so GetAuthorizationKey still returns a lightweight value if one is
        /// held.
        /// </summary>
        public void RemoveAuthorizationKey()
        {
            if (_settings.KeyExists(AuthorizationKey))
            {
                _settings.DeleteKey(AuthorizationKey);
            }

            if (_settings.KeyExists(JwtKey))
            {
                _settings.DeleteKey(JwtKey);
            }
        }

        /// <summary>
        /// Clears the flag on the held DTO too, so IsFirstLogin and IsFirstGameSession both read
        /// false afterwards.
        /// </summary>
        public void ResetFirstAuth()
        {
            if (_authorization?.Info != null)
            {
                _authorization.Info.FirstAuth = false;
            }

            IsFirstGameSession = false;
        }

        public void SetAuthorization(DeviceAuthorizationResult authorization)
        {
            if (!authorization.Success)
            {
                throw new Exception("Trying to set unsuccessfull authorization");
            }

            // Both flags are computed before _authorization is replaced. Example: same type and
            // AuthId but a different UserId gives authIdChanged false and
            // didUserChangeBetweenSessions true, so no event fires but IsFirstGameSession is
            // recomputed.
            var authIdChanged = _authorization == null || _authorization.Info == null || (_authorization.AuthorizationType != authorization.AuthorizationType) || _authorization.Info.AuthId != authorization.Info.AuthId;
            var didUserChangeBetweenSessions = _authorization == null || _authorization.Info == null || _authorization.Info.UserId != authorization.Info.UserId;

            if (!authorization.IsLeightWeight)
            {
                _lightweightAuthorization = null;
                _settings.Set(AuthorizationKey, authorization.AuthorizationKey);
                _settings.Set(TypeKey, authorization.AuthorizationType);
                _settings.Set(JwtKey, authorization.Jwt);
            }
            else
            {
                _lightweightAuthorization = new StoredAuthorization(authorization.AuthorizationKey, authorization.AuthorizationType, authorization.Jwt);
            }

            lock (_authorizationLock)
            {
                // When a successful lightweight first-auth result for the same user is upgraded to
                // a full one, the incoming DTO inherits FirstAuth = true, so first-login state
                // survives the switch.
                if (_authorization?.Info != null && _authorization.IsLeightWeight && !authorization.IsLeightWeight && _authorization.Success && authorization.Success
                    && _authorization.Info.UserId == authorization.Info.UserId && _authorization.Info.FirstAuth == true)
                {
                    authorization.Info.FirstAuth = true;
                }

                _authorization = authorization;
                _storedProperties.Clear();
            }

            // Runs before RefreshStoredConfigs, which reads
            // facebookConfiguration.disabledPermissions from these updated properties.
            _clientProperties.UpdateProperties(authorization.ClientConfigProperties, true);
            RefreshStoredConfigs();
            if (authIdChanged)
            {
                OnAuthorizationChanged();
            }

            // IsFirstGameSession follows IsFirstLogin only on the first call or a user change, so
            // re-authorizing the same user does not restore it after ResetFirstAuth.
            if (didUserChangeBetweenSessions)
            {
                IsFirstGameSession = IsFirstLogin;
            }
        }

        /// <summary>
        /// Clears stored settings, then sets each comma-separated entry of the disabled-permissions
        /// property to false; a missing key, null value or any exception falls back to the default
        /// state. Entries are not trimmed: "a, b" passes "a" and " b".
        /// </summary>
        private void RefreshStoredConfigs()
        {
            try
            {
                _localSettingsManager.ClearStoredSettings();
                if (!_clientProperties.KeyExists("facebookConfiguration.disabledPermissions"))
                {
                    _localSettingsManager.SetPermissionStateToDefault();
                    return;
                }

                var permissions = _clientProperties.Get("facebookConfiguration.disabledPermissions");

                var disabledPermissions = permissions?.Split(',');
                if (disabledPermissions == null)
                {
                    _localSettingsManager.SetPermissionStateToDefault();
                    return;
                }

                foreach (var permission in disabledPermissions)
                {
                    _localSettingsManager.SetPermissionState(permission, false);
                }
            }
            catch (Exception)
            {
                _localSettingsManager?.SetPermissionStateToDefault();
            }
        }

        private void OnAuthorizationChanged()
        {
            AuthorizationChanged?.Invoke();
        }

        public bool IsStandAlone => _authorization != null && _authorization.AuthorizationType == AuthorizationTypeSA;

        public bool IsFacebook => _authorization != null && _authorization.AuthorizationType == AuthorizatioTypeFacebook;

        public bool IsFirstLogin => _authorization?.Info?.FirstAuth == true;

        public bool IsFirstGameSession { get; private set; }

        /// <summary>
        /// When Info exists but AuthId has no value, GetValueOrDefault yields the default, so a
        /// string like "0" comes back instead of null.
        /// </summary>
        public string AuthId
        {
            get
            {
                lock (_authorizationLock)
                    return _authorization?.Info?.AuthId.GetValueOrDefault().ToString();
            }
        }

        public string UserId
        {
            get
            {
                lock (_authorizationLock)
                    return _authorization?.Info?.UserId;
            }
        }

        public string SessionToken
        {
            get
            {
                lock (_authorizationLock)
                    return _authorization?.Session;
            }
        }

        /// <summary>
        /// Starts at 0 and SetAuthorization does not reset it, so it keeps counting across
        /// re-authorizations.
        /// </summary>
        public void IncrementRequestSequenceNumber()
        {
            _requestSequenceNumber++;
        }

        public long RequestSequenceNumber
        {
            get { return _requestSequenceNumber; }
        }

        public event Action AuthorizationChanged;
        public string PlatformId
        {
            get
            {
                lock (_authorizationLock)
                    return _authorization?.Info?.PlatformId;
            }
        }

        public event Action SessionChanged;
    }
}
