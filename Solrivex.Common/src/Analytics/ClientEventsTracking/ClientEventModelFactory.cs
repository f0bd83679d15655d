/*
 * Builds a fresh ClientEventModel for each event, filled with shared context: user profile,
 * authorization state, session, device, connection type, app version, login count, tier and
 * AppsFlyer id. Device info is fetched asynchronously on the first call and then reused. The
 * funnel id joins the user id with a timestamp taken when the factory was created, and a
 * per-instance counter numbers the models in creation order. Callers then overlay the
 * event-specific fields on the returned model.
 */
using System.Globalization;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public class ClientEventModelFactory : IClientEventModelFactory
	{
		private readonly IUserInfoHolder _userInfo;
		private readonly ISessionHolder _sessionHolder;
		private readonly IDeviceInfoProvider _deviceInfo;
		private readonly IAuthorizationHolder _authorizationHolder;
		private readonly IConnectionTypeProvider _connectionTypeProvider;
		/// <summary>
		/// Fixed for the factory's lifetime, so every model for the same user carries the same
		/// funnel id.
		/// </summary>
		private readonly string _funelTimeStamp;
		private readonly IApplicationInfo _appInfo;
		private readonly ILoginCounterStore _loginNumberMeter;
		private readonly IUserTierInfo _userTierInfo;
	    private readonly IAppsFlyerService _appsflyers;
	    /// <summary>
	    /// Pre-incremented on each CreateEventModel call, so the first model gets FunnelSequence
	    /// "1", the next "2", and so on.
	    /// </summary>
	    private long funelSequence = 0;

		public ClientEventModelFactory(IUserInfoHolder userInfo, ISessionHolder sessionHolder, IDeviceInfoProvider deviceInfo,
			IAuthorizationHolder authorizationHolder, IConnectionTypeProvider connectionTypeProvider,
			IApplicationInfo appInfo, ILoginCounterStore loginNumberMeter, 
			IUserTierInfo userTierInfo, IAppsFlyerService appsflyers
		)
		{
			_userInfo = userInfo;
			_sessionHolder = sessionHolder;
			_deviceInfo = deviceInfo;
			_authorizationHolder = authorizationHolder;
			_connectionTypeProvider = connectionTypeProvider;
			_funelTimeStamp = TrackEventUtil.GetTimeStamp().ToString();
			_appInfo = appInfo;
			_loginNumberMeter = loginNumberMeter;
			_userTierInfo = userTierInfo;
			_appsflyers = appsflyers;
		}

		/// <summary>
		/// Set only after a successful fetch. If GetDeviceInfo throws, the field stays null and the
		/// next call tries again.
		/// </summary>
		DeviceAuthorizationInfo _info;

		public virtual async Task<ClientEventModel> CreateEventModel()
		{
			if (_info == null)
			{
				_info = await _deviceInfo.GetDeviceInfo().ConfigureAwait(false);
			}

			// Authorization-dependent fields are empty while there is no authorization result.
			// CheatUser is empty when unknown. UserTier is "0" without tier points and also when
			// Order is null, through GetValueOrDefault.
			var model = new ClientEventModel
			{
				FunnelId = User.UserId + _funelTimeStamp,
				UserId = _authorizationHolder.UserId,
				SessionId = _sessionHolder.SessionToken ?? string.Empty,
				ConnectionType = _connectionTypeProvider.ConnectionType.ToString(),
				GameId = "1",
				ScreenResolution = _info.Resolution,
				ServerId = "1",
				UserLevel = User.Level.ToString(),
				UserXp = Format(User.Experience),
				UserBalance = Format(User.Balance),
				SocialNetworkUserId = User.SocialId,
				NetworkId = _authorizationHolder.GetAutorizationResult() == null ? string.Empty : (_authorizationHolder.IsStandAlone ? "StandAlone" : "Facebook"),
				FirstLogin = _authorizationHolder.GetAutorizationResult() == null ? string.Empty : (_authorizationHolder.IsFirstLogin ? "1" : "0"),
				PlatformId = _info.Platform,
				DeviceId = _info.UniqueDeviceId,
				DeviceOs = $"{_info.Os} {_info.OsVersion}",
				DeviceType = _info.Device,
				ClientVersion = _appInfo.AppVersion,
				LoginNumber = _loginNumberMeter.GetCounter(_authorizationHolder.UserId ?? "").ToString(),
				CheatUser = User.CheatUser == null ? string.Empty : (User.CheatUser.Value ? "1" : "0"),
                AppsflyerDeviceId = _appsflyers.AppsFlyerUid,
                FunnelSequence = (++funelSequence).ToString(),
				UniqueDeviceId = _info.UniqueDeviceId,
				UserTier = _userTierInfo.CurTierPoints == null ? "0" : _userTierInfo.CurTierPoints.Order.GetValueOrDefault().ToString()
            };

			return model;
		}

		/// <summary>
		/// Falls back to a placeholder user with an empty id so the fields read above never
		/// dereference null. With no user, FunnelId is just the timestamp.
		/// </summary>
		private UserDTO User => _userInfo.User ?? new UserDTO() {UserId = ""};

		private string Format(double value)
		{
			// Invariant culture keeps a dot as the decimal mark, so 1234.5 stays "1234.5" whatever
			// the device locale.
			return value.ToString(CultureInfo.InvariantCulture);
		}
	}
}
