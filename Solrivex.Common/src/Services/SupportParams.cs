using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Supplies the values that CustomerSupport substitutes into the support page address template.
    /// </summary>
    public class SupportParams : ISupportParams
    {
        private readonly IDeviceInfoProvider _deviceInfoProvider;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAuthorizationHolder _authorizationHolder;

        public SupportParams(IDeviceInfoProvider deviceInfoProvider, IUserInfoHolder userInfoHolder, IAuthorizationHolder authorizationHolder)
        {
            _deviceInfoProvider = deviceInfoProvider;
            _userInfoHolder = userInfoHolder;
            _authorizationHolder = authorizationHolder;
        }

        /// <summary>
        /// supported values:
        /// - {userId} - user ID of logged in account
        /// - {appVersion} - version of application launched (not client version)
        /// - {platform} - current platform
        /// - {deviceType} - for example iPhone, iPad
        /// - {osVersion} - for example android 7.0, iOS 13.3.1
        /// - {idfa} - authorization ID
        /// - {platform_id} - user ID from platform
        /// </summary>
        public async Task<IDictionary<string, string>> GetParams()
        {
            // Device values go in as returned; a null among them is not replaced with an empty
            // string here.
            var info = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);

            // Every key is always present, and missing account IDs become empty strings, so the
            // template never loses a placeholder on their account.
            return new Dictionary<string, string>
            {
                {"userId", _authorizationHolder.UserId != null ? _authorizationHolder.UserId : string.Empty},
                {"appVersion", info.AppVersion},
                {"platform", info.Platform},
                {"deviceType", info.Device},
                {"osVersion", info.OsVersion},
                {"idfa", _authorizationHolder.AuthId != null ? _authorizationHolder.AuthId : string.Empty},
                {"platform_id", _authorizationHolder.PlatformId != null ? _authorizationHolder.PlatformId : string.Empty}
            };
        }
    }
}
