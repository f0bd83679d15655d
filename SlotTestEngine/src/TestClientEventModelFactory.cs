/*
 * Builds the client-event model for analytics from local device data and fixed identifiers instead
 * of server data. Values come from the base factory's device-info, user-info, connection-type and
 * app-info providers. One session id is created on the first call and reused for the rest of the
 * instance's lifetime.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Network.Services;
using System;
using System.Threading.Tasks;

namespace SlotTestEngine
{
    internal class TestClientEventModelFactory : ClientEventModelFactory
    {
        public TestClientEventModelFactory(IUserInfoHolder userInfo, ISessionHolder sessionHolder, IDeviceInfoProvider deviceInfo, IAuthorizationHolder authorizationHolder, 
            IConnectionTypeProvider connectionTypeProvider, IApplicationInfo appInfo, LoginCounerStore loginNumberMeter, IAppsFlyerService appsflyers)
            : base(userInfo, sessionHolder, deviceInfo, authorizationHolder, connectionTypeProvider, appInfo, loginNumberMeter, appsflyers)
        {

        }
        private string _newSession;
        /// <summary>
        /// Awaits the device info, then fills the model. Game, server and network ids are
        /// constants.
        /// </summary>
        public override async Task<ClientEventModel> CreateEventModel()
        {
            var di = await _deviceInfo.GetDeviceInfo();
            // If no user is loaded, an empty User stands in, so the level, experience, balance and
            // social-id reads below still work.
            var user = _userInfo.User ?? new Solrivex.Network.Api.Common.Dto.User();

            // Created once per factory instance: a new Guid's text with its dashes removed, which
            // leaves 32 hex digits. Later calls reuse the same value.
            _newSession = _newSession ?? Guid.NewGuid().ToString().Replace("-", "");

            // Both UserId and DeviceId hold the device's unique id. DeviceOs joins the OS name and
            // its version with a space.
            var result = new ClientEventModel
            {
                UserId = di.UniqueDeviceId,
                ConnectionType = _connectionTypeProvider.ConnectionType.ToString(),
                GameId = "8",
                ScreenResolution = di.Resolution,
                ServerId = "1",
                UserLevel = user.Level.ToString(),
                UserXp = Format(user.Experience),
                UserBalance = Format(user.Balance),
                SocialNetworkUserId = user.SocialId,
                NetworkId = "StandAlone",
                PlatformId = di.Platform,
                DeviceId = di.UniqueDeviceId,
                DeviceOs = String.Format("{0} {1}", di.Os, di.OsVersion),
                DeviceType = di.Device,
                ClientVersion = _appInfo.AppVersion,
                SessionId = _newSession,
                UserCountry = di.UserCountry
            };

            return result;
        }
    }
}
