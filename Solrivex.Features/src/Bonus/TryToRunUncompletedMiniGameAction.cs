/*
 * Registered as the flow action "TryToRunUncompletedMiniGame". It asks the bonus API, using only
 * the session token, whether a post-purchase minigame is available, and starts
 * ExternalMiniGameOperation only when the answer is yes. Request failures are caught and turned
 * into null, which MiniGameIsAvailable treats as "not available", so the flow carries on without
 * the minigame.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Bonus;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.Features.Bonus
{
    [FlowAction("TryToRunUncompletedMiniGame")]
    public class TryToRunUncompletedMiniGameAction : IFlowAction
    {
        private readonly BonusApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TryToRunUncompletedMiniGameAction>();

        public TryToRunUncompletedMiniGameAction(BonusApiService apiService, ISessionHolder sessionHolder)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            bool miniGameIsAvailable = await MiniGameIsAvailable();
            // If there is no minigame to complete, don't do anything
            if (!miniGameIsAvailable)
                return;

            // The typed local gives the null argument the FinishedPurchaseDTO static type, because
            // the operation is started with no purchase behind it.
            FinishedPurchaseDTO dummyFinishPurchase = null;
            await environment.Context.StartOperation<ExternalMiniGameOperation>(dummyFinishPurchase).ConfigureAwait(false);
        }

        private async Task<bool> MiniGameIsAvailable()
        {
            var miniGameBonusInfo = await GetMiniGameAfterPurchaseInfo().ConfigureAwait(false);
            // The response, its inner info and an Available value of true must all be present. Any
            // other combination, including a failed request that returned null, means nothing is
            // started.
            return miniGameBonusInfo != null && miniGameBonusInfo.MiniGameBonusInfo != null &&
                miniGameBonusInfo.MiniGameBonusInfo.Available == true;
        }

        private async Task<MinigameBonusInfoResponse> GetMiniGameAfterPurchaseInfo()
        {
            var request = new BaseRequest() { Session = _sessionHolder.SessionToken };

            // A missing connection is ignored without logging. Server errors and all other
            // exceptions are logged with the same message. All three cases fall through to return
            // null.
            try
            {
                var response = await _apiService.GetMinigameAfterPurchaseInfo(request).ConfigureAwait(false);

                return response;
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on TryToRunUncompletedMiniGameAction", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on TryToRunUncompletedMiniGameAction", e);
            }

            return null;
        }
    }
}
