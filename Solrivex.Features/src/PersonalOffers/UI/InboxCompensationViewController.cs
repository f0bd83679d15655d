/*
 * Runs one compensation (gift) item in the inbox popup. Clicking the item's button, closing it, or
 * opening its info each claim the gift from the server through the gift service, then forget it in
 * the compensation holder and ask the parent inbox controller to remove the item. A shared
 * _collectInProcess flag stops these handlers from overlapping. After a successful claim, the code
 * refreshes the balance, starts feature-specific update operations for the currencies in the gift,
 * and may complete the parent operation with a redirect action, such as force-starting a machine
 * for free spins or open games. Claim errors also forget the gift and remove the item, then queue
 * a toast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.ClientEvents;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Toasts;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class InboxCompensationViewController : BaseInBoxItemViewController<IInboxCompensationView>
    {
        readonly IInboxClientEvents _inboxClientEvents;
        readonly IGiftService _giftService;
        readonly ICompensationHolder _compensationHolder;
        readonly ICompensationResourceLoader _compensationResourceLoader;
        readonly IBalanceUpdater _balanceUpdater;
        readonly InboxPopupController _parentController;
        readonly IFeatureFactory _featureFactory;
        readonly IToastShower _toastShower;
        readonly ILifetimeScope _lifetimeScope;
        readonly IBundleItemParameterHelper _bundleItemParameterHelper;

        /// <summary>
        /// Guard shared by the click, info and close handlers. It is set before the first await and
        /// cleared in a finally block, so a second tap while a claim is pending returns at once
        /// instead of claiming the same gift again.
        /// </summary>
        bool _collectInProcess = false;
        /// <summary>
        /// Starts as true. Only the constructor can change it, and only when the view implements
        /// the animation enabler interface.
        /// </summary>
        readonly bool _isCoinsAnimation = true;

        public InboxCompensationViewController(InboxPopupController parentController, IInboxCompensationView view,
            IInboxClientEvents inboxClientEvents, IBalanceUpdater balanceUpdater,
            ICompensationHolder compensationHolder, ICompensationResourceLoader compensationResourceLoader,
            IGiftService giftService, IFeatureFactory featureFactory, IToastShower toastShower,
            ILifetimeScope lifetimeScope, IBundleItemParameterHelper bundleItemParameterHelper) : base(view)
        {
            _inboxClientEvents = inboxClientEvents;
            _parentController = parentController;
            _balanceUpdater = balanceUpdater;
            _compensationHolder = compensationHolder;
            _compensationResourceLoader = compensationResourceLoader;
            _giftService = giftService;
            _featureFactory = featureFactory;
            _toastShower = toastShower;
            _lifetimeScope = lifetimeScope;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            
            // Views that don't implement IInboxCompensationCoinsAnimationEnabler keep the default
            // of true, so coin gifts animate unless the view opts out.
            if (view is IInboxCompensationCoinsAnimationEnabler animatedView)
            {
                _isCoinsAnimation = animatedView.IsAnimation;
            }
        }

        protected override void OnStart()
        {
            // Each view event is passed as a subscribe and unsubscribe delegate pair together with
            // its async handler; close and info get the same treatment as the main button.
            SetupEventHandler(arg => View.ButtonClicked += arg, arg => View.ButtonClicked -= arg, OnCompensationClicked);
            SetupEventHandler(arg => View.InfoBtnClicked += arg, arg => View.InfoBtnClicked -= arg, OnCompensationInfoClicked);
            SetupEventHandler(arg => View.CloseBtnClicked += arg, arg => View.CloseBtnClicked -= arg, OnCompensationClosed);
        }

        /// <summary>
        /// Tracks the click, shows the spinner on the parent operation's view context and claims
        /// the gift. The finally block hides the spinner and releases the guard even when
        /// collection throws.
        /// </summary>
        private async Task OnCompensationClicked()
        {
            if (_collectInProcess)
            {
                return;
            }
            
            _collectInProcess = true;
            try
            {
                _parentController.Operation.Context.ViewContext.ShowSpinner();
                _inboxClientEvents.TrackCompensationClicked(View.Gift);

                await CollectCompensation(View, _isCoinsAnimation).ConfigureAwait(false);
            }
            finally
            {
                _parentController.Operation.Context.ViewContext.HideSpinner();
                _collectInProcess = false;
            }
        }

        /// <summary>
        /// Runs the info flow under the same guard but without its own spinner calls, because
        /// OnCompensationInfo shows and hides the spinner itself.
        /// </summary>
        private async Task OnCompensationInfoClicked()
        {
            if (_collectInProcess)
            {
                return;
            }
            
            _collectInProcess = true;
            try
            {
                await OnCompensationInfo().ConfigureAwait(false);
            }
            finally
            {
                _collectInProcess = false;
            }
        }
        
        /// <summary>
        /// Claims the gift shown in the given view and applies its side effects, with the coin
        /// fly-in only when animate is true. The caller holds the guard and the spinner.
        /// </summary>
        private async Task CollectCompensation(IInboxCompensationView view, bool animate)
        {
            var button = view.ButtonPosition;
            var gift = view.Gift;

            // A multi view in its default state does not claim here. It takes the info flow, which
            // claims the gift and may open the compensation screen. OnClosed is skipped when the
            // gift carries free spins or open games.
            if (view is MultiInboxCompensationView && ((MultiInboxCompensationView)view).IsDefault)
            {
                OnShown();
                await OnCompensationInfo().ConfigureAwait(false);
                if (!RedirectionToMachineNeeded(view))
                {
                    OnClosed();
                }
                return;
            }

            CollectGiftsResponse result;
            try
            {
                // The server call takes a list of ids, so a one-element list claims just this
                // gift.
                result = await _giftService.CollectCompensationGiftById(new List<long>() {gift.Id}, gift.Type).ConfigureAwait(false);
            }
            catch (ServerException exception)
            {
                await CollectGiftError(view, gift).ConfigureAwait(false);
                return;
            }
            catch (ParseException exception)
            {
                await CollectGiftError(view, gift).ConfigureAwait(false);
                return;
            }
            catch (ChallengeCampaignNotFoundException e)
            {
                await CollectGiftError(view, gift).ConfigureAwait(false);
                return;
            }
            catch (SecondAlbumNoActiveAlbumException e)
            {
                ForgetCompensation(gift);
                await _parentController.RemoveItem(view, this, true);
                _toastShower.QueryToast(new SecondAlbumUnavailableToast(_featureFactory, _lifetimeScope));
                return;
            }
                    
            // A null response, or one without an updated user, leaves the item in the inbox and
            // the gift in the holder; nothing else happens.
            if (result?.UpdatedUser != null)
            {
                ForgetCompensation(gift);

                // Coin gifts with animation enabled resume the balance update with a coin flight
                // from the button position, then wait on GameTimer.Wait(800) before continuing.
                // Any other gift resumes the balance update directly.
                if (animate && gift.HasCurrency(Compensations.CurrencyType.Coins))
                {
                    _balanceUpdater.ResumeUpdateWithCoin(button);
                    await GameTimer.Wait(800).ConfigureAwait(false);
                }
                else
                {
                    _balanceUpdater.ResumeUpdate(true);
                }

                await UpdateMegaBonusIfNeeded(view).ConfigureAwait(false);
                await UpdateXpBoosterIfNeeded(view).ConfigureAwait(false);

                FlowActionDescription redirectAction = null;
                // Features are matched if the gift contains their primary currency type or any of
                // their additional types. Matching update operations are awaited one at a time in
                // feature order. The first non-null redirect wins, because the ?? short-circuits
                // and later generators are never called once one is set.
                var featureCompensations = _featureFactory.GetFeatures().Where(_ => _.CompensationUpdateConfig != null).ToList();
                foreach (var featureCompensation in featureCompensations)
                {
                    if (view.Gift.HasCurrencyString(featureCompensation.CompensationUpdateConfig.FeatureCurrencyType)
                        || (featureCompensation.CompensationUpdateConfig.AdditionalCurrencyTypes?.Any(p => view.Gift.HasCurrencyString(p)) ?? false))
                    {
                        var updateOperationType = featureCompensation.CompensationUpdateConfig.UpdateOperation;
                        if (updateOperationType != null)
                        {
                            await _parentController.Operation.Context.StartOperationByType(updateOperationType).ConfigureAwait(false);
                        }

                        if (featureCompensation.CompensationUpdateConfig.InboxRedirectActionGenerator != null)
                            redirectAction = redirectAction ?? featureCompensation.CompensationUpdateConfig.InboxRedirectActionGenerator(View.Gift);
                    }
                }

                // After-compensation handlers match only on the primary currency type, ignore
                // additional types and never produce a redirect.
                var featureAfterCompensations = _featureFactory.GetFeatures().Where(_ => _.AfterCompensationHandlerConfig != null).ToList();
                foreach (var featureAfterCompensation in featureAfterCompensations)
                {
                    if (view.Gift.HasCurrencyString(featureAfterCompensation.AfterCompensationHandlerConfig.FeatureCurrencyType))
                    {
                        var updateOperationType = featureAfterCompensation.AfterCompensationHandlerConfig.HandlerOperation;
                        if (updateOperationType != null)
                        {
                            await _parentController.Operation.Context.StartOperationByType(updateOperationType).ConfigureAwait(false);
                        }
                    }
                }

                // A feature redirect takes precedence. Without one, both machine checks run, and
                // each completes the operation only when its own currency is in the gift.
                if (redirectAction != null)
                {
                    _parentController.Operation.Complete(redirectAction);
                }
                else
                {
                    CheckRedirectToMachineFromFreeSpinsCompensation(gift);
                    CheckRedirectToMachineFromOpenGamesCompensation(gift);
                }
                
                // The item is removed last, after any Complete call on the parent operation.
                await _parentController.RemoveItem(view, this, true);
            }
        }

        /// <summary>
        /// Shared failure path for the error exceptions: the gift is forgotten so it is not offered
        /// again, the item is removed and a generic server error toast is queued.
        /// </summary>
        private async Task CollectGiftError(IInboxCompensationView view, SimpleCompensationDTO gift)
        {
            ForgetCompensation(gift);
            await _parentController.RemoveItem(view, this, true);
            _toastShower.QueryToast(new ServerErrorToast());
        }
        
        /// <summary>
        /// Closing the item runs the same claim as clicking it; the only difference is that a close
        /// event is tracked instead of a click.
        /// </summary>
        private async Task OnCompensationClosed()
        {
            if (_collectInProcess)
            {
                return;
            }
            
            _collectInProcess = true;
            try
            {
                _parentController.Operation.Context.ViewContext.ShowSpinner();
                _inboxClientEvents.TrackCompensationClosed(View.Gift);

                await CollectCompensation(View, _isCoinsAnimation).ConfigureAwait(false);
            }
            finally
            {
                _parentController.Operation.Context.ViewContext.HideSpinner();
                _collectInProcess = false;
            }
        }

        /// <summary>
        /// Info flow: claims the gift and, unless a non-default multi view already shows the
        /// collectibles inline, loads a view node for the gift and awaits a child
        /// CompensationOperation that displays it. Unlike CollectCompensation, it does not resume
        /// the balance update or run after-compensation handlers.
        /// </summary>
        private async Task OnCompensationInfo()
        {
            _inboxClientEvents.TrackCompensationInfo(View.Gift);
            try
            {
                _parentController.Operation.Context.ViewContext.ShowSpinner();

                FlowActionDescription redirectAction = null;

                var result =
                    await _giftService.CollectCompensationGiftById(new List<long>() {View.Gift.Id}, View.Gift.Type)
                        .ConfigureAwait(false);
                      
                // When the claim returns null, forgetting, the compensation screen and the feature
                // updates are skipped, but the redirect checks still run and the item is still
                // removed.
                if (result != null)
                {
                    ForgetCompensation(View.Gift);
                    
                    if (!CollectiblesAreShownInInbox())
                    {
                        Node compensationView = await _compensationResourceLoader.GetView(View.Gift)
                            .ConfigureAwait(false);
                        await _parentController.Operation.Context
                            .StartChildOperation<CompensationOperation>(View.Gift, compensationView)
                            .ConfigureAwait(false);
                    }
                    
                    await UpdateMegaBonusIfNeeded(View).ConfigureAwait(false);
                    await UpdateXpBoosterIfNeeded(View).ConfigureAwait(false);
                    
                    var featureCompensations = _featureFactory.GetFeatures().Where(_ => _.CompensationUpdateConfig != null).ToList();
                    foreach (var featureCompensation in featureCompensations)
                    {
                        // Same matching as in collection, except that a null
                        // AdditionalCurrencyTypes is checked explicitly instead of with ?. and ??.
                        if (View.Gift.HasCurrencyString(featureCompensation.CompensationUpdateConfig.FeatureCurrencyType)
                            || featureCompensation.CompensationUpdateConfig.AdditionalCurrencyTypes != null && featureCompensation.CompensationUpdateConfig.AdditionalCurrencyTypes.Any(p => View.Gift.HasCurrencyString(p)))
                        {
                            var updateOperationType = featureCompensation.CompensationUpdateConfig.UpdateOperation;
                            if (updateOperationType != null)
                            {
                                await _parentController.Operation.Context.StartOperationByType(updateOperationType).ConfigureAwait(false);
                            }

                            if (featureCompensation.CompensationUpdateConfig.InboxRedirectActionGenerator != null)
                                redirectAction = redirectAction ?? featureCompensation.CompensationUpdateConfig.InboxRedirectActionGenerator(View.Gift);
                        }
                    }
                }

                if (redirectAction != null)
                {
                    _parentController.Operation.Complete(redirectAction);
                }
                else
                {
                    CheckRedirectToMachineFromFreeSpinsCompensation(View.Gift);
                    CheckRedirectToMachineFromOpenGamesCompensation(View.Gift);
                }

                await _parentController.RemoveItem(View, this, true);
            }
            catch (ServerException exception)
            {
                await CollectGiftError(View, View.Gift).ConfigureAwait(false);
            }
            catch (ParseException exception)
            {
                await CollectGiftError(View, View.Gift).ConfigureAwait(false);
            }
            catch (ChallengeCampaignNotFoundException e)
            {
                await CollectGiftError(View, View.Gift).ConfigureAwait(false);
            }
            catch (SecondAlbumNoActiveAlbumException e)
            {
                ForgetCompensation(View.Gift);
                await _parentController.RemoveItem(View, this, true);
                _toastShower.QueryToast(new SecondAlbumUnavailableToast(_featureFactory, _lifetimeScope));
            }
            finally
            {
                _parentController.Operation.Context.ViewContext.HideSpinner();
            }
        }

        /// <summary>
        /// True only for a MultiInboxCompensationView that is not in its default state and whose
        /// gift the loader says should use the multi template. For example, a multi view with
        /// IsDefault false and a multi-template gift gives true, so no separate compensation screen
        /// opens. The is-check runs before IsDefault is read, so the cast result is never
        /// dereferenced when it is null.
        /// </summary>
        private bool CollectiblesAreShownInInbox()
        {
            var multiInboxCompensationView = View as MultiInboxCompensationView;
            return _compensationResourceLoader.ShouldUseMultiTemplate(View.Gift) &&
                   View is MultiInboxCompensationView &&
                   !multiInboxCompensationView.IsDefault;
        }

        private void ForgetCompensation(SimpleCompensationDTO gift)
        {
            _compensationHolder.ForgetCompensation(gift);
        }

        /// <summary>
        /// Used by the default multi-view path. It checks the same two currencies as the redirect
        /// checks: free spins and open_games.
        /// </summary>
        private bool RedirectionToMachineNeeded(IInboxCompensationView view)
        {
            return view != null && (view.Gift.HasCurrency(Compensations.CurrencyType.FreeSpins) || view.Gift.HasCurrencyString("open_games"));
        }

        /// <summary>
        /// Completes the parent operation with a ForceStartMachine action that carries the
        /// machineId parameter of the first free-spins entry and NeedRestart set to true. The entry
        /// is matched by the enum's description string.
        /// </summary>
        private void CheckRedirectToMachineFromFreeSpinsCompensation(SimpleCompensationDTO compensation)
        {
            if (compensation.HasCurrency(Compensations.CurrencyType.FreeSpins))
            {
                var machineId = compensation.Gifts.First(g => g.CurrencyType == Compensations.CurrencyType.FreeSpins.GetDescription())
                    .GetGiftParam<string>("machineId");

                _parentController.Operation.Complete(new FlowActionDescription("ForceStartMachine", null, machineId,
                    new Dictionary<string, object>
                    {
                        {"NeedRestart", true}
                    }));
            }
        }

        /// <summary>
        /// The machine id is looked up in order. The explicit machineId gift parameter comes first;
        /// if it is null, the id is parsed from the CurrencyParams JSON. If neither source yields
        /// an id, no redirect is issued.
        /// </summary>
        private void CheckRedirectToMachineFromOpenGamesCompensation(SimpleCompensationDTO compensation)
        {
            if (compensation.HasCurrencyString("open_games"))
            {
                var gift = compensation.Gifts.First(g => g.CurrencyType == "open_games");

                var openMachineId = gift.GetGiftParam<string>("machineId");
                if (openMachineId != null)
                {
                    _parentController.Operation.Complete(new FlowActionDescription("ForceStartMachine", null, openMachineId,
                        new Dictionary<string, object>
                        {
                            {"NeedRestart", true}
                        }));
                }
                else
                {
                    var openGamesParam = _bundleItemParameterHelper.TryExtractParamsFromJson(gift.CurrencyParams, true);
                    // FirstOrDefault yields null when no parsed parameter has the key machineId,
                    // and then the operation is left running.
                    var machineIdParam = openGamesParam.FirstOrDefault(par => par.Key == "machineId");

                    if (machineIdParam != null)
                    {
                        _parentController.Operation.Complete(new FlowActionDescription("ForceStartMachine", null, machineIdParam.Value,
                            new Dictionary<string, object>
                            {
                                {"NeedRestart", true}
                            }));
                    }
                }
            }
        }

        /// <summary>
        /// Wheel-spin gifts refresh the mega bonus by awaiting UpdateMegaBonusSafeOperation on the
        /// parent context.
        /// </summary>
        private async Task UpdateMegaBonusIfNeeded(IInboxCompensationView view)
        {
            if (view.Gift.HasCurrency(Compensations.CurrencyType.WheelSpins))
            {
                await _parentController.Operation.Context.StartOperation<UpdateMegaBonusSafeOperation>().ConfigureAwait(false);
            }
        }
        
        /// <summary>
        /// XP booster gifts refresh the booster info by awaiting UpdateXpBoosterInfoOperation.
        /// </summary>
        private async Task UpdateXpBoosterIfNeeded(IInboxCompensationView view)
        {
            if (view.Gift.HasCurrency(Compensations.CurrencyType.XpBooster))
            {
                await _parentController.Operation.Context.StartOperation<UpdateXpBoosterInfoOperation>().ConfigureAwait(false);
            }
        }
    }
}
