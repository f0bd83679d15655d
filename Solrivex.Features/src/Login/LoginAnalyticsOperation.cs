/*
 * Records login-time analytics for the signed-in user, using counters kept per user id in
 * AppStatStore. Each run increments the launch counter and works out the day number since the
 * stored install date to send retention and streak events. On a user id's first run it stores the
 * install date instead and starts watching requests for a first long session. InternalExecute does
 * all of this synchronously and returns an already completed task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Login;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared;
using RetentionEvent = Solrivex.Common.Analytics.ClientEventsTracking.Events.Login.RetentionEvent;

namespace Solrivex.Features.Login
{
	public class LoginAnalyticsOperation : AsyncOperationBase
	{
		private readonly IAnalyticsService _analytics;
		private readonly AppStatStore _statStore;
		private readonly IRequestWatcher _requestWatcher;
		private readonly ISessionHolder _sessionHolder;
		private readonly IAuthorizationHolder _authorizationHolder;
		private readonly IClientProperties _clientProperties;

		public LoginAnalyticsOperation(IOperationContext context, IAnalyticsService analytics, AppStatStore statStore, IRequestWatcher requestWatcher, ISessionHolder sessionHolder, IAuthorizationHolder authorizationHolder, IClientProperties clientProperties)
			: base(context)
		{
			_analytics = analytics;
			_statStore = statStore;
			_requestWatcher = requestWatcher;
			_sessionHolder = sessionHolder;
			_authorizationHolder = authorizationHolder;
			_clientProperties = clientProperties;
		}

		protected override Task InternalExecute()
		{
			TrackRetention();
			TrackLoyalUser();

			return Task.FromResult(VoidType.Value);
		}

		private void TrackLoyalUser()
		{
			// Fires only when the counter read right after incrementing equals 4, so later
			// launches do not repeat the event.
			_statStore.IncrementLaunch(_authorizationHolder.UserId);
			if (_statStore.GetLaunchCounter(_authorizationHolder.UserId) == 4)
			{
				_analytics.TrackEvent(new LoyalUserEvent());
			}
		}

		private void TrackRetention()
		{
			long storedInstallDate;

			if (_statStore.TryGetInstallDate(_authorizationHolder.UserId, out storedInstallDate))
			{
				// The day number is the gap between UTC calendar dates, not elapsed hours. An
				// install late on one UTC day and a run just after the next midnight give day 1,
				// though only minutes passed.
				var currentDate = DateTime.Now.ToUniversalTime().Date;
				var installDate = DateTimeEx.FromTimeStamp(storedInstallDate).ToUniversalTime().Date;

				// ReSharper disable once PossibleLossOfFraction
				var day = (int)currentDate.Subtract(installDate).TotalDays;

				// At most one of these fixed-window events fires per run: day 1, days 6-8, 13-15
				// or 27-30. Other days send none.
				if (new List<int> { 1 }.Contains(day))
				{
					_analytics.TrackEvent(new RetentionDay1Event());
					if (_statStore.GetFirstDaySpinsEventSent(_authorizationHolder.UserId))
					{
						_analytics.TrackEvent(new FirstDaySpinsRetentionEvent());
					}
				}
				else if (new List<int> { 6, 7, 8 }.Contains(day)) _analytics.TrackEvent(new RetentionDay6_8Event());
				else if (new List<int> { 13, 14, 15 }.Contains(day)) _analytics.TrackEvent(new RetentionDay13_15Event());
				else if (new List<int> { 27, 28, 29, 30 }.Contains(day)) _analytics.TrackEvent(new RetentionDay27_30Event());

				// The tracking.retention property is a comma list of day numbers. With "1, 7,30",
				// a run on day 7 sends RetentionEvent(7), independently of the fixed windows
				// above.
				var dayValues = _clientProperties.Get("tracking.retention", string.Empty);
				if (!string.IsNullOrWhiteSpace(dayValues))
				{
					var days = dayValues.Split(',');
					if (days.Any(arg => arg?.Trim() == day.ToString()))
					{
						_analytics.TrackEvent(new RetentionEvent(day));
					}
				}

				// Streak counting: on day 1 a stored count of 0 becomes 1, and on day 2 a stored 1
				// becomes 2 and sends Open3DaysInARowEvent. Any other stored value leaves the
				// count unchanged.
				if (day <= 2)
				{
					var daysInARow = _statStore.GetDaysInARow(_authorizationHolder.UserId);
					if (daysInARow == day - 1)
					{
						_statStore.SetDaysInARow(_authorizationHolder.UserId, day);
						if (day == 2)
						{
							_analytics.TrackEvent(new Open3DaysInARowEvent());
						}
					}
				}
			}
			else
			{
				// No stored install date means this is the user id's first run here. Now is saved
				// as the install date, and a listener is registered for the first long session.
				_statStore.SaveInstallDate(_authorizationHolder.UserId, DateTime.Now.ToTimestamp());
				_requestWatcher.RegisterListener(new FirstLongSessionRequestListener(DateTime.Now, _sessionHolder.SessionToken,
					_requestWatcher, _analytics));
			}

			// Runs whether or not an install date was stored, keyed only on the authorization
			// holder's first-login flag.
			if (_authorizationHolder.IsFirstLogin)
			{
				_statStore.SaveFirstInstallDate(_authorizationHolder.UserId, DateTime.Now.ToTimestamp());
				_analytics.TrackEvent(new InstallEvent());
			}
		}

		/// <summary>
		/// Watches the requests of the first session. It unregisters once a request carries another
		/// session token. On the first same-session request at least 15 minutes after login, it
		/// sends FirstLongSessionEvent and unregisters.
		/// </summary>
		private class FirstLongSessionRequestListener : IRequestListener, IRequestNotifier
		{
			private readonly DateTime _loginTime;
			private readonly string _firstSessionId;
			private readonly IRequestWatcher _watcher;
			private readonly Solrivex.Common.Analytics.IAnalyticsService _analytics;

			public FirstLongSessionRequestListener(DateTime loginTime, string firstSessionId, IRequestWatcher watcher, Solrivex.Common.Analytics.IAnalyticsService analytics)
			{
				_loginTime = loginTime;
				_firstSessionId = firstSessionId;
				_watcher = watcher;
				_analytics = analytics;
			}

			public Task OnRequest<TRequest, TResponse>(BaseApiService service, ServiceAddress address, TRequest request, TResponse response)
			{
				// Requests that are not a BaseRequest have no session to compare, so they are
				// skipped and the listener stays registered.
				var message = request as BaseRequest;
				if (message == null)
				{
					return Task.FromResult(VoidType.Value);
				}

				if (message.Session != _firstSessionId)
				{
					_watcher.UnregisterListener(this);
					return Task.FromResult(VoidType.Value);
				}

				if ((DateTime.Now - _loginTime).TotalMinutes >= 15)
				{
					_analytics.TrackEvent(new FirstLongSessionEvent());
					_watcher.UnregisterListener(this);
				}

				return Task.FromResult(VoidType.Value);
			}

			/// <summary>
			/// The filter returns false for any rest path containing one of these fragments. A new
			/// filter object is built on each read.
			/// </summary>
			public IRequestFilter Filter => new LambdaFilter((service, address, requestType, responseType) => !address.RestPath.Contains("getRunningContests")
				&& !address.RestPath.Contains("getOpponents")
				&& !address.RestPath.Contains("getChallengeProgress")
				&& !address.RestPath.Contains("getJackpotState")
				&& !address.RestPath.Contains("KingsOfSlot"));
		}
	}
}
