/*
 * Forwards slot-feature requests to the slots-features API: event tracking, unplayed free-spin
 * features, turbo wins and buzzer boosters. Each request is stamped with the session token read at
 * call time. TrackEvent awaits its call and hands any exception to analytics instead of throwing.
 * The turbo-win and buzzer methods return the API task unawaited and guard only the synchronous
 * start of the call. On a caught failure they return null: a NoInternetException is dropped
 * silently, and server, parse or missing-config errors are logged. GetUnplayedFeatures has no
 * guard at all.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slotsfeatures;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using Solrivex.Network.Services;
using MetroLog;
using ILogger = MetroLog.ILogger;
using SegmentableConfigNotFoundException = Solrivex.Common.Network.Exceptions.SegmentableConfigNotFoundException;
using ServerException = Solrivex.Network.Api.ServerException;
using Solrivex.Common.Analytics;
using Solrivex.Common.Network.Exceptions;

namespace Solrivex.Common.Services
{
	public class SlotFeaturesService : ISlotFeaturesApiService
	{
        private readonly SlotsfeaturesApiService _slotFeaturesApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IAnalyticsService _analytics;

        public SlotFeaturesService(SlotsfeaturesApiService slotFeaturesApiService, ISessionHolder sessionHolder, IAnalyticsService analytics)
        {
            _slotFeaturesApiService = slotFeaturesApiService;
            _sessionHolder = sessionHolder;
            _analytics = analytics;
        }

        /// <summary>
        /// The await sits inside the try, so failures while the request runs are caught as well as
        /// failures when it starts. Neither reaches the caller.
        /// </summary>
        public async Task TrackEvent(string eventType)
        {
            try
            {
                var request = new TrackEventRequest
                {
                    EventType = eventType,
                    Session = _sessionHolder.SessionToken
                };
                await _slotFeaturesApiService.TrackEvent(request).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _analytics.LogException(e);
            }
           
        }

		/// <summary>
		/// This method is neither async nor guarded, so an exception thrown while starting the call
		/// propagates straight to the caller.
		/// </summary>
		public Task<UnfinishedFsBonusFeatureResponse> GetUnplayedFeatures()
		{
			var request = new UnfinishedFsBonusFeatureRequest
			{
				Session = _sessionHolder.SessionToken
			};
			return _slotFeaturesApiService.GetUnplayedFeatures(request);
		}

	    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SlotFeaturesService>();

        public Task<TurboWinsBoosterAggregateResponse> GetTurboWinsInfo()
		{
			var request = new BaseRequest
			{
				Session = _sessionHolder.SessionToken
			};
		    // The task stays null when a caught exception stops the call from starting, so callers
		    // must check for null before awaiting.
		    Task<TurboWinsBoosterAggregateResponse> task = null;

            try
            {
                task = _slotFeaturesApiService.GetTurboWinsInfo(request);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                // Exception types outside the filter are not caught and leave the method.
                Log.Error("Error on get turbo win info", e);
            }
		    
		    

		    // The task is returned unawaited, so a fault raised after the call has started
		    // surfaces only where the caller awaits it, not in these catch blocks.
		    return task;
		}

        public Task<TurboWinsBoosterCollectResponse> TurboWinsBoosterResultCollected()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };

            // This follows the same pattern as GetTurboWinsInfo: a caught start-up failure yields
            // null.
            Task<TurboWinsBoosterCollectResponse> task = null;

            try
            {
                task = _slotFeaturesApiService.TurboWinsBoosterResultCollected(request);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on collect turbo win", e);
            }

            return task;
        }

        public Task<BuzzerBoosterQueueAndConfigResponse> GetBuzzerBoosterInfo()
        {
            var request = new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            };

            Task<BuzzerBoosterQueueAndConfigResponse> task = null;

            try
            {
                task = _slotFeaturesApiService.GetBuzzerBoosterInfo(request);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on get buzzer booster info", e);
            }

            return task;
        }

        /// <summary>
        /// Sends a single booster id to the BoostWin endpoint. A null result means starting the
        /// call failed and the failure was caught here.
        /// </summary>
        public Task<BuzzerBoosterCollectResultResponse> ActivateBuzzerBooster(string boosterId)
        {
            var request = new BuzzerBoosterRequest()
            {
                Session = _sessionHolder.SessionToken,
                BuzzerBoosterId = boosterId
            };

            Task<BuzzerBoosterCollectResultResponse> task = null;
            try
            {
                task = _slotFeaturesApiService.BoostWin(request);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on activate buzzer booster", e);
            }

            return task;
        }

        /// <summary>
        /// The list is passed as given, so a null or empty list reaches the API unchanged.
        /// </summary>
        public Task<BuzzerBoosterCollectResultResponse> CollectBoosterCompensations(List<string> boosterIds)
        {
            var request = new BuzzerBoostersRequest()
            {
                Session = _sessionHolder.SessionToken,
                BuzzerBoosterIds = boosterIds
            };

            Task<BuzzerBoosterCollectResultResponse> task = null;
            try
            {
                task = _slotFeaturesApiService.CompensateBoosters(request);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on collect buzzer booster compensation", e);
            }

            return task;
        }
	}
}
