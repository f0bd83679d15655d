/*
 * Collects the social bonus for the current user when the feature property and the bonus service
 * both allow it. It finishes with true on success and with false when skipped or on failure. After
 * a successful collect it marks the user id as collected in the "fba" settings section and waits a
 * second. It then registers the returned compensations and runs a compensation operation for each
 * one that asks to be shown on login, one after another. A bonus-unavailable error also marks the
 * user as collected and can show the already-collected popup; other errors are logged and tracked.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.HourlyBonus.Services;
using MetroLog;
using Solrivex.Features.Compensations;

namespace Solrivex.Features.FbReward
{
    public class FbRewardOperation :AsyncOperationWithResultBase<bool>, IBackHandler
    {
        private readonly IBonusService _bonusService;
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ICompensationHolder _compensationHolder;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISettingsSection _settings;
        /// <summary>
        /// Name of the settings section that stores the collected mark under each user id.
        /// </summary>
        public const string FbAwardSettings = "fba";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FbRewardOperation>();

        


        public FbRewardOperation(
            IOperationContext context,
            IBonusService bonusService,
            ISettingsManager settingsManager,
            IClientProperties clientProperties,
            IAuthorizationHolder authorizationHolder, 
            IUserInfoHolder userInfoHolder,
            IAnalyticsService analyticsService, 
            IFlowCoordinator flowCoordinator, 
            ICompensationHolder compensationHolder)
            : base(context)
        {
            _bonusService = bonusService;
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _analyticsService = analyticsService;
            _flowCoordinator = flowCoordinator;
            _compensationHolder = compensationHolder;
            _authorizationHolder = authorizationHolder;
            _settings = settingsManager.GetMainSection(FbAwardSettings);
        }

        protected override async Task InternalExecute()
        {
            // The feature property defaults to enabled, so collection is skipped only when it is
            // set to false.
            if (!_clientProperties.Get("features.fbaward.enabled", true))
            {
                Complete(false);
                return;
            }
            
            if (!_bonusService.IsSocialBonusCanBeCollected())
            {
                Complete(false);
                return;
            }

            // The exception is held and handled after the try block, so the awaited error handling
            // runs outside the catch.
            Exception exception = null;
            try
            {
                // call CollectSocialBonus to get SocialBonusInfoDTO
                _analyticsService.TrackEvent(new FBRewardEvent(FBRewardValue.Displayed));
                var reward = await _bonusService.CollectSocialBonus().ConfigureAwait(false);

                // Written right after the collect call succeeds and before compensations are
                // processed, so a later failure in processing still leaves the user marked as
                // collected.
                _settings.Set(_userInfoHolder.User.UserId, "collected");
                await Task.Delay(1000).ConfigureAwait(false);
                
                if (reward?.Compensations != null)
                {
                    _compensationHolder.AddNewCompensations(reward.Compensations);
                    foreach (var compensation in reward.Compensations)
                    {
                        // The showOnLogin parameter defaults to true, so only compensations that
                        // set it to false are skipped; each started operation is awaited before
                        // the next one starts.
                        if (!compensation.GetCompensationParam("showOnLogin", true)) continue;
                        await Context
                            .StartOperation<ProcessCompensationOperation>(compensation)
                            .ConfigureAwait(false);
                    }
                }
                Complete(true);
            }
            catch (Exception e)
            {
                exception = e;
            }

            if (exception != null)
            {
                await OnException(exception).ConfigureAwait(false);
                Complete(false);
            }
        }

        /// <summary>
        /// The unavailable case is treated as already collected: it writes the same settings mark
        /// as a success and tracks a failed event with a fixed message. The collected popup is
        /// shown only when its property is set, since that property defaults to false.
        /// </summary>
        private async Task OnException(Exception e)
        {
            if (e is SocialBonusUnavailableException)
            {
                _settings.Set(_userInfoHolder.User.UserId, "collected");
                Log.Trace("Social bonus already collected");
                _analyticsService.TrackEvent(new FBRewardEvent(FBRewardValue.Failed).WithErrorMessage("Social bonus already collected"));
                if (_clientProperties.Get("fbReward.showAlreadyCollectedPopup", false))
                {
                    await Context.StartOperation<FbRewardCollectedOperation>().ConfigureAwait(false);
                }
            }
            else
            {
                Log.Error("Error during collecting FB Reward", e);
                _analyticsService.TrackEvent(new FBRewardEvent(FBRewardValue.Failed).WithErrorMessage(e.Message));
            }
        }

        /// <summary>
        /// The back key finishes the operation with true, the same result as a successful collect.
        /// </summary>
        public bool HandleBackKey()
        {
            Complete(true);
            return true;
        }

        protected override Task FinishExecution()
        {
            return Task.FromResult(VoidType.Value);
        }
    }
}
