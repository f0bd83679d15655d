/*
 * Runs the whole continuing-purchase flow and completes with the config of the last card it
 * showed, or with null. With the manager enabled, it loads a config unless one was already
 * fetched. While a valid config reports a reward, it shows the card and collects the pending
 * bonus, then shows the card once more and opens the coin shop on a Shop result. Config problems
 * raise a card-unavailable toast or a Fail analytics event, and network, server and parse errors
 * end the flow without surfacing.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.ContinuesPurchase.ClientEvents;
using Solrivex.Features.ContinuesPurchase.Services;
using Solrivex.Features.ContinuesPurchase.Toasts;
using Solrivex.Features.Shop;
using Solrivex.Features.Shop.UI;
using Solrivex.Features.Toasts;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.ContinuesPurchase.UI
{
    public class ContinuesPurchaseOperation : AsyncOperationWithResultBase<CardConfig>, IBackHandler
    {
        private readonly IContinuesPurchaseManager _continuesPurchaseManager;
        private readonly IAnalyticsService _analyticsService;
        private readonly IToastShower _toastShower;

        private CardConfig _config;
        /// <summary>
        /// By default the shop page opens after a Shop result and cards are shown with
        /// closeByButton false. The setters below change these before execution.
        /// </summary>
        private bool _needOpenPP = true;
        private bool _closeByButton = false;
        
        public ContinuesPurchaseOperation(
            IOperationContext context,
            IContinuesPurchaseManager continuesPurchaseManager,
            IAnalyticsService analyticsService,
            IToastShower toastShower) : base(context)
        {
            _continuesPurchaseManager = continuesPurchaseManager;
            _analyticsService = analyticsService;
            _toastShower = toastShower;
        }

        public void SetNeedOpenPP(bool needOpenPP)
        {
            _needOpenPP = needOpenPP;
        }

        public void SetCloseByButton(bool closeByButton)
        {
            _closeByButton = closeByButton;
        }
        
        /// <summary>
        /// Public so a caller can preload the config, which InternalExecute then reuses instead of
        /// fetching again. On a failed check the user gets the card-unavailable toast and false is
        /// returned.
        /// </summary>
        public async Task<bool> TryGetConfig()
        {
            _config = await _continuesPurchaseManager.GetConfig().ConfigureAwait(false);
            if (!CheckConfig(_config))
            {
                _toastShower.QueryToast(new CardUnavailableToast());
                return false;
            }
            return true;
        }

        protected override async Task InternalExecute()
        {
            // Stays null on every path that returns or throws before the final card is shown, so
            // Complete in finally reports null in those cases.
            CardConfig res = null;
            try
            {
                if (_continuesPurchaseManager.Enabled)
                {
                    // config будет передаваться в случае когда показ карточки происходит после совершения покупки
                    // нам не нужно загружать конфиг, потому что мы уже из об оpчет получили обновленный
                    if (_config == null)
                    {
                        var result = await TryGetConfig().ConfigureAwait(false);
                        if (!result)
                        {
                            return;
                        }
                    }

                    // возможен случай, когда на бэке для игрока остались сбрасываемые покупки
                    // т.е. покупки, которые он осуществил, но не забрал за них бонус
                    // в этом случае, когда мы получили config с бэка у нас exp не будет равен 0,
                    // но будет флаг RewardAvailable = enabled
                    // в этом случае мы просто покажем компличку об этом, после закрытия компличка
                    // мы повторно достанем конфиг и попадем в ветку с правильно выставленной эксп.
                    while (_config != null && _config.IsValid && _config.RewardAvailable)
                    {
                        // The returned card operation is not inspected, so the bonus is collected
                        // whatever the popup result.
                        var cardOperation = await Context.StartOperation<ContinuesPurchaseCardOperation>(_config, _closeByButton).ConfigureAwait(false);
                        
                        // операция требует наличия доступной награды
                        var op = await Context
                            .StartOperation<CollectContinuesPurchaseBonusOperation>(_config).ConfigureAwait(false);

                        // A completed collect replaces the config with the server's updated one
                        // and loops to check for another reward. A failing check ends the flow
                        // with a null result.
                        if (op.IsCompleted)
                        {
                            _config = op.ResultTask.Result;
                            if (!CheckConfig(_config))
                            {
                                return;
                            }
                        }
                    }

                    res = _config;
                    ContinuesPurchaseCardOperation cardOperation2 = await Context.StartOperation<ContinuesPurchaseCardOperation>(_config, _closeByButton)
                        .ConfigureAwait(false);

                    // The shop opens only when the popup completed with Shop and the caller
                    // allowed it.
                    if (cardOperation2.IsCompleted && cardOperation2.ResultTask.Result == CardPopupResult.Shop && _needOpenPP)
                    {
                        TrackEventUtil.PPInitiator = PaymentPageInitiator.ContinuesPurchase.GetDescription();
                        // The card id is attached only for a valid config and is cleared after the
                        // shop operation, so later payment-page tracking does not inherit it.
                        // PPInitiator itself is left set.
                        TrackEventUtil.PPInitiatorId = _config?.IsValid == true ? _config.ConfigData.CardId : null;
                        await Context.StartOperation<TryShowShopOperation>(ShopPage.Coins)
                            .ConfigureAwait(false);
                        TrackEventUtil.PPInitiatorId = null;
                    }
                }
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                // Losing the connection is ignored silently, while server and parse errors are
                // logged. Any other exception propagates after finally runs.
                _analyticsService.LogException(e);
            }
            catch (ParseException e)
            {
                _analyticsService.LogException(e);
            }
            finally
            {
                // Runs on every exit, including the early returns inside try.
                Complete(res);
            }
        }

        protected override Task FinishExecution()
        {
            return Task.FromResult(VoidType.Value);
        }

        /// <summary>
        /// A missing config or DTO fails without an event. An invalid one sends a Fail event with
        /// the card id and the GetValidationErrors text.
        /// </summary>
        private bool CheckConfig([CanBeNull] CardConfig config)
        {
            if (config == null || config.ConfigData == null)
            {
                return false;
            }

            if (!config.IsValid)
            {
                _analyticsService.TrackEvent(
                    new ContinuesPurchaseActionClientEvent(config.ConfigData.CardId, ContinuesPurchaseCardActions.Fail,
                        config.GetValidationErrors()));
                return false;
            }

            return true;
        }

        public bool HandleBackKey()
        {
            // Consumes the back key without completing the operation.
            return true;
        }
    }
}
