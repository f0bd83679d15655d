/*
 * Exposes contest configuration: client properties with defaults, the booster feature's unlock
 * level, and values persisted in stored properties. Timer colors come from two percentage
 * thresholds. A stored toast-logic version, written by InitSettings, decides whether booster
 * toasts wait for a delay after the first contest display. A missing version reads as v1, so
 * InitSettings is what gives first logins v2.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Shared;
using MetroLog;

namespace Solrivex.Features.Contests.Services
{
	public class ContestsSettings : IContestSettings
	{
		private const int RedPercentDefault = 70;
		private const int YellowPercentDefault = 30;
		private const string ToastLogicV1 = "v1";
		private const string ToastLogicV2 = "v2";

		private readonly IClientProperties _clientProperties;
		private readonly IFeatureUnlockLevels _featureUnlockLevels;
		private readonly IStoredProperties _storedProperties;
		private readonly IAuthorizationHolder _authorizationHolder;

		/// <summary>
		/// Only a true answer is cached; false is recomputed on every call so it can turn true once
		/// the delay passes.
		/// </summary>
		private bool? _isEnoughTimePassedFromFirstContestStartForBoosterToasts;

		public ContestsSettings(
			IClientProperties clientProperties,
			IFeatureUnlockLevels featureUnlockLevels,
			IStoredProperties storedProperties,
			IAuthorizationHolder authorizationHolder)
		{
			_clientProperties = clientProperties;
			_featureUnlockLevels = featureUnlockLevels;
			_storedProperties = storedProperties;
			_authorizationHolder = authorizationHolder;
		}

		public bool Enabled => _clientProperties.Get("features.contests.enabled", true);

		public bool LockedByLevel => _featureUnlockLevels.IsFeatureLocked("CONTEST_BOOSTER_OPEN");

		public int MinLevel
		{
			get
			{
				// While the booster feature is still locked, its unlock level takes precedence
				// over contests.minLevel.
				if (_featureUnlockLevels.IsFeatureLocked("CONTEST_BOOSTER_OPEN"))
				{
					return _featureUnlockLevels.GetUnlockLevel("CONTEST_BOOSTER_OPEN");
				}
				return _clientProperties.Get("contests.minLevel", 1);
			}
		}

		public int NearFriendsTimeout => _clientProperties.Get("contests.nearFriendsTimeout", 60);

		public double YellowPercent => GetColorPercent("contests.timerColors.yellowPercent", YellowPercentDefault);

		public double RedPercent => GetColorPercent("contests.timerColors.redPercent", RedPercentDefault);

		/// <summary>
		/// Turns a 0–100 property into a fraction and falls back to the default when the value is
		/// out of range: 30 gives 0.3, and 150 for red gives the default 0.7.
		/// </summary>
		private double GetColorPercent(string property, int def)
		{
			int p = _clientProperties.Get(property, def);
			if (p < 0 || p > 100)
			{
				p = def;
			}
			return p / 100.0;
		}

		/// <summary>
		/// Both refresh rates default to 30 when the property is missing.
		/// </summary>
		public int OpponentsRefreshRate => _clientProperties.Get("contests.getOpponentsInterval", YellowPercentDefault);

		public int RunningContestsRefreshRate => _clientProperties.Get("contests.getContestsInterval", YellowPercentDefault);

		/// <summary>
		/// Below yellow is green, above red is red, and anything between, bounds included, is
		/// yellow: with the defaults, 0.2 is green, 0.7 is yellow and 0.8 is red.
		/// </summary>
		public TimerColor GetTimerColor(double timerProgress)
		{
			double yellow = YellowPercent;
			double red = RedPercent;
			if (timerProgress < yellow)
			{
				return TimerColor.Green;
			}
			if (timerProgress > red)
			{
				return TimerColor.Red;
			}
			return TimerColor.Yellow;
		}

		/// <summary>
		/// A first login gets v2; other users keep any stored version and get v1 only when none is
		/// stored.
		/// </summary>
		public async System.Threading.Tasks.Task InitSettings()
		{
			if (_authorizationHolder.IsFirstLogin)
			{
				await _storedProperties.SavePropertySafe("contests.toastLogicVersion", "v2").ConfigureAwait(continueOnCapturedContext: false);
			}
			else if (_storedProperties.GetClientProperty<string>("contests.toastLogicVersion") == null)
			{
				await _storedProperties.SavePropertySafe("contests.toastLogicVersion", "v1").ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		public bool IsToastLogicV2 => _storedProperties.GetClientProperty("contests.toastLogicVersion", "v1") == "v2";

		public bool IsEnoughTimePassedFromFirstContestStartForBoosterToasts()
		{
			if (_isEnoughTimePassedFromFirstContestStartForBoosterToasts.HasValue)
			{
				return _isEnoughTimePassedFromFirstContestStartForBoosterToasts.Value;
			}
			// Users on v1 never wait, so the answer is cached as true.
			if (_storedProperties.GetClientProperty("contests.toastLogicVersion", "v1") != "v2")
			{
				_isEnoughTimePassedFromFirstContestStartForBoosterToasts = true;
				return true;
			}
			string timestampStr = _storedProperties.GetClientProperty<string>("contests.timeStampForFirstContestDisplay");
			// No first-display timestamp yet means the wait has not started, and false is not
			// cached.
			if (timestampStr == null)
			{
				return false;
			}
			if (long.TryParse(timestampStr, out var timestamp))
			{
				// The seconds property is scaled by 1000 and added to the stored timestamp; with
				// the default 60, the answer turns true once now passes the timestamp plus 60000.
				int delayMs = 1000 * _clientProperties.Get("contests.timeFromFirstContestDisplayToBoosterToasts", 60);
				bool result = DateTimeEx.ToTimestamp(System.DateTime.Now) > timestamp + delayMs;
				if (result)
				{
					_isEnoughTimePassedFromFirstContestStartForBoosterToasts = true;
				}
				return result;
			}
			// A timestamp that cannot be parsed cannot be timed, so it counts as elapsed and is
			// cached.
			_isEnoughTimePassedFromFirstContestStartForBoosterToasts = true;
			return true;
		}

		public bool WasContestDisplayedBefore => _storedProperties.GetClientProperty<string>("contests.timeStampForFirstContestDisplay") != null;

		/// <summary>
		/// Overwrites the stored first-display time with now, which restarts the booster-toast wait
		/// unless true is already cached.
		/// </summary>
		public void UpdateFirstContestDisplayTimestamp()
		{
			long timestamp = DateTimeEx.ToTimestamp(System.DateTime.Now);
			_storedProperties.SavePropertySafe("contests.timeStampForFirstContestDisplay", timestamp.ToString());
		}
	}
}
