/*
 * Supplies the Facebook SDK with the app id, permission scopes and a 60-second timeout.
 */
using System;
using System.Linq;
using Facebook.Common;
using Solrivex.Common.Services;
using Solrivex.Shared.Constants;

namespace Solrivex.Lobby.Services
{
    public class SolrivexFacebookSettings : IFacebookSettings
    {
        private readonly IFacebookSettingsManager _facebookSettingsManager;
        private readonly string[] _defaultPermissions;
        
        public SolrivexFacebookSettings(IFacebookSettingsManager facebookSettingsManager)
        {
            _facebookSettingsManager = facebookSettingsManager;
            _defaultPermissions = new[] { "public_profile", "email", "user_friends" };
        }

        /// <summary>
        /// Read from the shared constants on every access, so it reflects the value
        /// InitDevOperation assigns.
        /// </summary>
        public string ApplicationId => Constants.FbConstants.AppId;

        /// <summary>
        /// Filtered anew on every access, returning a new array each time. With no settings
        /// manager, all three default scopes are kept.
        /// </summary>
        public string[] Permissions => _defaultPermissions.Where(scope => _facebookSettingsManager?.IsPermissionEnabled(scope) ?? true).ToArray();
        public TimeSpan Timeout => TimeSpan.FromSeconds(60);
    }
}
