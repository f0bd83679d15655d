/*
 * Holds the player's current Choose CRM state from the server and sends their decision. Refresh
 * and Decide both replace State and stamp UpdateTime. TimeToEnd counts down from that stamp using
 * the server's remaining time. A client property gates the feature, and Refresh clears State when
 * the flag is off.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.ChooseCRM;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.ChooseCRM.Dto;
using Solrivex.Network.Services;
using Solrivex.Common.Services;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network;
using Solrivex.Network.Api;
using MetroLog;

namespace Solrivex.Features.ChooseCrm.Services {
	public class ChooseCrmService : IChooseCrmService {
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(ChooseCrmService));

		private readonly ChooseCRMApiService _apiService;
		private readonly ISessionHolder _sessionHolder;
		private readonly IClientProperties _clientProperties;

		public ChooseCrmService(ChooseCRMApiService apiService, ISessionHolder sessionHolder, IClientProperties clientProperties) {
			_apiService = apiService;
			_sessionHolder = sessionHolder;
			_clientProperties = clientProperties;
		}

		/// <summary>
		/// The flag defaults to false when the property is absent.
		/// </summary>
		public bool Enabled => _clientProperties.Get("features.chooseCrm.enabled", false);

		public async Task Refresh() {
			if (Enabled) {
				try {
					// On NoInternetException, ServerException or ParseException, State and
					// UpdateTime keep their previous values.
					State = await _apiService.GetState(new BaseRequest {
						Session = _sessionHolder.SessionToken
					}).ConfigureAwait(false);
					// This records when the server's TimeToEnd was measured, which the TimeToEnd
					// property relies on.
					UpdateTime = DateTime.Now;
				} catch (NoInternetException) {
				} catch (ServerException e) {
					Log.Error("ServerException on requesting ChooseCrm State", e);
				} catch (ParseException e) {
					Log.Error("ParseException on requesting ChooseCrm State", e);
				}
			} else {
				State = null;
			}
		}

		public DateTime UpdateTime { get; private set; }

		/// <summary>
		/// Unlike Refresh, Decide lets exceptions pass to the caller. ChooseCrmPopupController
		/// handles them.
		/// </summary>
		public async Task Decide(string choice) {
			State = await _apiService.Decide(new DecideRequest {
				Choice = choice,
				Session = _sessionHolder.SessionToken
			}).ConfigureAwait(false);
			UpdateTime = DateTime.Now;
		}

		public ChooseCRMStateDTO State { get; private set; }

		public TimeSpan TimeToEnd {
			get {
				var state = State;
				// A missing, zero or negative server value counts as expired, so ChooseCrmAction
				// will not show the popup.
				if (state == null || !(state.TimeToEnd.GetValueOrDefault() > 0)) {
					return TimeSpan.Zero;
				} else {
					// For example, a value of 60000 ms read 20 s ago gives 40 s. The result goes
					// negative once the offer has passed.
					return UpdateTime.AddMilliseconds(state.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
				}
			}
		}
	}

	/// <summary>
	/// This is the exception type that ChooseCrmFeature pairs with the E_NO_ACTIVE_STATE server
	/// code.
	/// </summary>
	public class NoActiveStateException : BaseApiException {
		public NoActiveStateException(ServerException e) : base(e) {
		}

		public NoActiveStateException(string message) : base(message) {
		}
	}
}
