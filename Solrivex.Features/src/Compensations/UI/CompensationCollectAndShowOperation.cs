/*
 * Collects one compensation through the gift service and, unless silent, shows its popup through
 * CompensationOperation. It then starts the refresh operations that the compensation's currencies
 * call for: the fixed currency checks first, then each feature's CompensationUpdateConfig, then
 * each feature's AfterCompensationHandlerConfig, all awaited one after another on the shared
 * operation context. Exceptions from any of these steps, not only the collect call, land in the
 * catch clauses. Those clauses decide whether the compensation is dropped from the holder, whether
 * a popup, toast or error popup appears, and whether user info is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.BuzzerBooster;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.SocialGifts;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationCollectAndShowOperation : AsyncOperationBase, IBackHandler
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CompensationCollectAndShowOperation>();

        /// <summary>
        /// The compensation being collected; its Id and Type go to the gift service, and its
        /// currencies pick which refresh operations run.
        /// </summary>
        private readonly SimpleCompensationDTO _compensation;
        /// <summary>
        /// When true, the collect and refresh operations still run, but no popup is loaded or shown
        /// and OperationResult is left as constructed.
        /// </summary>
        private readonly bool _silent;
        private readonly IGiftService _giftService;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ICompensationResourceLoader _compensationResourceLoader;
        private readonly ICompensationHolder _compensationHolder;
        private readonly IFeatureFactory _featureFactory;
        private readonly IToastShower _toastShower;
        private readonly ILifetimeScope _lifetimeScope;

        /// <summary>
        /// Filled only on the non-silent path, from the popup operation's result.
        /// </summary>
        public CompensationCollectAndShowOperationResult OperationResult { get; }

        public CompensationCollectAndShowOperation(SimpleCompensationDTO compensation, bool silent, IOperationContext context, IGiftService giftService, IBalanceUpdater balanceUpdater, ICompensationResourceLoader compensationResourceLoader, ICompensationHolder compensationHolder, IFeatureFactory featureFactory, IToastShower toastShower, ILifetimeScope lifetimeScope) : base(context)
        {
            _compensation = compensation;
            _silent = silent;
            _giftService = giftService;
            _balanceUpdater = balanceUpdater;
            _compensationResourceLoader = compensationResourceLoader;
            _compensationHolder = compensationHolder;
            _featureFactory = featureFactory;
            _toastShower = toastShower;
            _lifetimeScope = lifetimeScope;
            OperationResult = new CompensationCollectAndShowOperationResult();
        }

        protected override async Task InternalExecute()
        {
            // Set only when the gift is not found; it triggers the user info reload and the
            // balance resume at the end.
            var collected = false;
            // Kept so the error popup can be awaited after the catch, once the holder has
            // forgotten the compensation.
            SocialGiftBaseException error = null;
            try
            {
                // A list holding the single id is sent. A null result skips every display and
                // refresh step and falls through to the shared cleanup below with no error set.
                var collectResult = await _giftService.CollectCompensationGiftById(new List<long> { _compensation.Id }, _compensation.Type).ConfigureAwait(false);
                if(collectResult != null)
                {
                    // Dropped from the holder as soon as collection succeeds and before the popup,
                    // so the holder no longer keeps it even if a later popup or refresh step
                    // throws.
                    _compensationHolder.ForgetCompensation(_compensation);

                    if (!_silent)
                    {
                        var compensationView =
                            await _compensationResourceLoader.GetView(_compensation).ConfigureAwait(false);

                        var collectResultOperation = await Context
                            .StartOperation<CompensationOperation>(_compensation, compensationView)
                            .ConfigureAwait(false);

                        // The popup operation's bool result is read from its ResultTask and copied
                        // into OperationResult.
                        var collectAndShowResult = collectResultOperation.ResultTask.Result;
                        OperationResult.CompensationWasCollected = collectAndShowResult;
                    }

                    // Each currency check is independent, so one compensation can start several
                    // updates; for example, one holding XpBooster and BuzzerBooster starts
                    // UpdateXpBoosterInfoOperation, then UpdateBuzzerBoosterOperation, then
                    // RefreshLobbyScrollOperation.
                    if (_compensation.HasCurrency(CurrencyType.WheelSpins))
                    {
                        await Context.StartOperation<UpdateMegaBonusSafeOperation>().ConfigureAwait(false);
                    }
                    if (_compensation.HasCurrency(CurrencyType.XpBooster))
                    {
                        await Context.StartOperation<UpdateXpBoosterInfoOperation>().ConfigureAwait(false);
                    }
                    if (_compensation.HasCurrency(CurrencyType.BuzzerBooster))
                    {
                        await Context.StartOperation<UpdateBuzzerBoosterOperation>().ConfigureAwait(false);
                        await Context.StartOperation<RefreshLobbyScrollOperation>().ConfigureAwait(false);
                    }

                    // A feature matches when the compensation has its FeatureCurrencyType or any
                    // of its AdditionalCurrencyTypes; a null additional list adds no match. The
                    // lobby scroll can be refreshed more than once if several features, or the
                    // BuzzerBooster check above, ask for it.
                    var featureCompensations = _featureFactory.GetFeatures().Where(f => f.CompensationUpdateConfig != null).ToList();
                    foreach (var featureCompensation in featureCompensations)
                    {
                        if (_compensation.HasCurrencyString(featureCompensation.CompensationUpdateConfig.FeatureCurrencyType) ||
                            (featureCompensation.CompensationUpdateConfig.AdditionalCurrencyTypes != null &&
                             featureCompensation.CompensationUpdateConfig.AdditionalCurrencyTypes.Any(p =>
                                 _compensation.HasCurrencyString(p))))
                        {
                            if (featureCompensation.CompensationUpdateConfig.UpdateOperation != null)
                            {
                                var updateOperationType = featureCompensation.CompensationUpdateConfig.UpdateOperation;

                                await Context.StartOperationByType(updateOperationType).ConfigureAwait(false);
                            }
                            if (featureCompensation.CompensationUpdateConfig.RefreshLobbyScroll)
                            {
                                await Context.StartOperation<RefreshLobbyScrollOperation>().ConfigureAwait(false);
                            }
                        }
                    }

                    // Unlike the update configs, these handlers match on FeatureCurrencyType
                    // alone, and a matched feature with no HandlerOperation does nothing.
                    var featureAfterCompensations = _featureFactory.GetFeatures().Where(f => f.AfterCompensationHandlerConfig != null).ToList();
                    foreach (var featureAfterCompensation in featureAfterCompensations)
                    {
                        if (_compensation.HasCurrencyString(featureAfterCompensation.AfterCompensationHandlerConfig.FeatureCurrencyType))
                        {
                            if (featureAfterCompensation.AfterCompensationHandlerConfig.HandlerOperation != null)
                            {
                                var updateOperationType = featureAfterCompensation.AfterCompensationHandlerConfig.HandlerOperation;

                                await Context.StartOperationByType(updateOperationType).ConfigureAwait(false);
                            }
                        }
                    }
                }
            }
            catch (SocialGiftNotFoundException)
            {
                // A gift that is not found is treated as already collected, so the flow goes on to
                // the cleanup that reloads user info and resumes the balance.
                collected = true;
            }
            catch (SocialGiftBaseException e)
            {
                // Other gift errors are kept for the error popup after cleanup; collected stays
                // false, so user info is not reloaded.
                error = e;
                Log.Error("Exception during collecting social gift", e);
            }
            catch (AnotherFeatureIsActiveException)
            {
                // This is the only catch that returns without forgetting the compensation, so it
                // stays in the holder while the popup is shown.
                await Context.StartOperation<CompensationTurboNotCollectedOperation>().ConfigureAwait(false);
                return;
            }
            catch (GiftIsExpiredException)
            {
                // Expired gifts are dropped with no popup.
                _compensationHolder.ForgetCompensation(_compensation);
                return;
            }
            catch (SecondAlbumNoActiveAlbumException)
            {
                // The toast is queued first, then the compensation is dropped.
                _toastShower.QueryToast(new SecondAlbumUnavailableToast(_featureFactory, _lifetimeScope));
                _compensationHolder.ForgetCompensation(_compensation);
                return;
            }
            catch (Exception e)
            {
                // Any other failure, including one thrown by the popup or refresh operations,
                // drops the compensation and ends without a popup.
                _compensationHolder.ForgetCompensation(_compensation);
                Log.Error("Exception during collecting social gift", e);
                return;
            }

            // Reached after success, a null collect result, a not-found gift or another gift
            // error; on the success path the holder has already been told once above.
            _compensationHolder.ForgetCompensation(_compensation);

            if (error != null)
            {
                await error.ShowErrorPopup(Context).ConfigureAwait(false);
            }

            if (collected)
            {
                // User info is reloaded before balance updates resume with false.
                await Context.StartOperation<InitUserInfoOperation>().ConfigureAwait(false);
                _balanceUpdater.ResumeUpdate(false);
            }
        }

        public bool HandleBackKey()
        {
            // Returning true reports the back key as handled while collecting.
            return true;
        }
    }
}
