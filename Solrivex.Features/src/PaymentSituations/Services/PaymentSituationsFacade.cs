/*
 * Turns payment outcomes into user-facing steps. All outcome methods except LoginToStoreNeeded
 * first run the before-final callback, and the error methods then show one payment popup and wait
 * on its operation. PaymentCompleted either applies cashback compensation or runs the success
 * chain. Callers adjust behavior for a span of time with the Use, With, Override and DontShow
 * methods. Each stores one value on this shared instance and returns a disposable that resets it
 * to null or false, so a nested call overwrites the outer value and disposing either one clears
 * it. Every public outcome method returns true.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Common.Util;
using Solrivex.Common.Services;
using System.Linq;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class PaymentSituationsFacade : IPaymentSituationsFacade
    {
        private readonly IContextHolder _contextHolder;
        private readonly PaymentHandlerConfiguration _handlerConfig;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly ITriggerHandler _triggerHandler;
        private readonly IBalanceUpdater _balanceUpdater;

        /// <summary>
        /// Context for popups, set by UseContext; when null, popups start as child operations of
        /// the root context.
        /// </summary>
        protected IOperationContext Context;

        protected IOperationContext RootContext => _contextHolder.RootContext;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PaymentSituationsFacade");


        public PaymentSituationsFacade(IContextHolder contextHolder, PaymentHandlerConfiguration handlerConfig,
            ILifetimeScope lifetimeScope, ITriggerHandler triggerHandler, IBalanceUpdater balanceUpdater)
        {
            _contextHolder = contextHolder;
            _handlerConfig = handlerConfig;
            _lifetimeScope = lifetimeScope;
            _triggerHandler = triggerHandler;
            _balanceUpdater = balanceUpdater;
        }

        /// <summary>
        /// Copies Context to a local first, so a reset between the check and the call cannot reach
        /// the call. The started operation's task is awaited before true is returned.
        /// </summary>
        private async Task<bool> ShowPopup<T>() where T : Pulse.Scene.Node, IOkCloseWithSupportView
        {
            var context = Context;
            if(context == null)
            {
                await _contextHolder.RootContext.StartChildOperation<PaymentPopupOperation<T>>()
                    .ConfigureAwait(false);
            }
            else
            {
                await context.StartOperation<PaymentPopupOperation<T>>().ConfigureAwait(false);
            }

            return true;
        }

        public IDisposable UseContext(IOperationContext context)
        {
            // Replaces any context already set; disposing sets it to null rather than restoring
            // the previous one.
            Context = context;
            return new DisposeAction(() => { Context = null; });
        }

        public IDisposable UseContextForSuccess(IOperationContext context,
            Func<FinishedPurchaseDTO, Task, Task> beforeSuccessPopup = null, Action beforeFinalPopup = null)
        {
            // In PaymentCompleted the success context takes precedence over Context. The two
            // optional callbacks are cleared together with it on dispose.
            SuccessContext = context;
            BeforeSuccessPopup = beforeSuccessPopup;
            BeforeFinalPopup = beforeFinalPopup;
            return new DisposeAction(() =>
            {
                BeforeFinalPopup = null;
                BeforeSuccessPopup = null;
                SuccessContext = null;
            });
        }

        public Action BeforeFinalPopup { get; private set; }

        /// <summary>
        /// While this is set, PaymentCompleted skips the success chain and only applies cashback
        /// rewards.
        /// </summary>
        public IDisposable DontShowSuccessPopup()
        {
            DontShowSuccess = true;
            return new DisposeAction(() => { DontShowSuccess = false; });
        }

        /// <summary>
        /// The supplied function runs instead of the NonTransactionView popup in
        /// FinishServerTransactionError.
        /// </summary>
        public IDisposable OverrideFinishServerTransactionError(Func<Task> finishTransactionErrorFunc)
        {
            FinishTransactionErrorFunc = finishTransactionErrorFunc;
            return new DisposeAction(() => { FinishTransactionErrorFunc = null; });
        }

        /// <summary>
        /// A delegate handler set here takes precedence over both the handler type override and the
        /// configured handler list.
        /// </summary>
        public IDisposable WithSuccessHandler(Func<FinishedPurchaseDTO, IOperationContext, Task> successHandler)
        {
            SuccessHandler = successHandler;
            return new DisposeAction(() => SuccessHandler = null);
        }

        /// <summary>
        /// The type is resolved from the lifetime scope at success time and must implement
        /// IPaymentSuccessHandler. It handles the purchase only if its ShouldHandleTransaction
        /// returns true; otherwise the configured list is tried.
        /// </summary>
        public IDisposable WithSuccessHandler(Type handlerType)
        {
            HandlerType = handlerType;
            return new DisposeAction(() => HandlerType = null);
        }

        /// <summary>
        /// The listener is only notified; it does not stop the handler chain from running.
        /// </summary>
        public IDisposable WithSuccessListener(Action<FinishedPurchaseDTO> successListener)
        {
            SuccessListener = successListener;
            return new DisposeAction(() => SuccessListener = null);
        }

        public Action<FinishedPurchaseDTO> SuccessListener { get; set; }


        public Type HandlerType { get; set; }

        private Func<FinishedPurchaseDTO, IOperationContext, Task> SuccessHandler { get; set; }

        public Func<Task> FinishTransactionErrorFunc { get; set; }

        public Func<FinishedPurchaseDTO, Task, Task> BeforeSuccessPopup { get; private set; }

        public IOperationContext SuccessContext { get; private set; }

        public bool DontShowSuccess { get; private set; }

        /// <summary>
        /// Unlike the other outcomes, this one does not run the before-final callback.
        /// </summary>
        public async Task<bool> LoginToStoreNeeded()
        {
            return await ShowPopup<LoginToStoreNeededPopup>().ConfigureAwait(false);
        }

        public async Task<bool> AbsentPaymentAccount()
        {
            BeforeFinal();
            return await ShowPopup<AbsentPaymentAccountView>().ConfigureAwait(false);
        }

        public async Task<bool> CanNotMakePayments()
        {
            BeforeFinal();
            return await ShowPopup<EnablePurchaseView>().ConfigureAwait(false);
        }

        public async Task<bool> GetProductError()
        {
            BeforeFinal();
            return await ShowPopup<SelectOtherPackageView>().ConfigureAwait(false);
        }

        public async Task<bool> StartServerTransactionError()
        {
            BeforeFinal();
            return await ShowPopup<TransactionNotProcessedView>().ConfigureAwait(false);
        }

        public async Task<bool> StartPaymentTransactionError()
        {
            BeforeFinal();
            return await ShowPopup<TransactionNotProcessedView>().ConfigureAwait(false);
        }

        /// <summary>
        /// When an override is set, that function runs instead of the popup, and the result is true
        /// once the function completes.
        /// </summary>
        public async Task<bool> FinishServerTransactionError()
        {
            BeforeFinal();
            var finishTransactionErrorFunc = FinishTransactionErrorFunc;
            if(finishTransactionErrorFunc != null)
            {
                await finishTransactionErrorFunc().ConfigureAwait(false);
                return true;
            }

            return await ShowPopup<NonTransactionView>().ConfigureAwait(false);
        }

        public async Task<bool> PendingTransactionPopup()
        {
            BeforeFinal();
            return await ShowPopup<PendingTransactionView>().ConfigureAwait(false);
        }

        /// <summary>
        /// Runs the callback registered through UseContextForSuccess, if there is one.
        /// </summary>
        private void BeforeFinal()
        {
            BeforeFinalPopup?.Invoke();
        }

        public async Task<bool> PaymentCompleted(FinishedPurchaseDTO finishedPurchase)
        {
            BeforeFinal();
            var beforeSuccess = BeforeSuccessPopup;
            // Callbacks and context are read once at the start, so the rest of the method works
            // with one consistent set.
            var context = SuccessContext ?? Context;
            
            // Example: with DontShowSuccess set and ExtraRewards holding a CASH_BACK reward of 50
            // plus a reward in another currency, only the CASH_BACK reward is processed. The
            // balance is lowered by 50 and the Compensation trigger fires with that reward. A null
            // or empty ExtraRewards list, and an amount that is null or not positive, do nothing.
            if(DontShowSuccess)
            {
                if(finishedPurchase.ExtraRewards?.Count > 0)
                {
                    foreach(var cashback in finishedPurchase.ExtraRewards.Where(x => x.Currency == "CASH_BACK"))
                    {
                        if(cashback.Amount > 0)
                        {
                            // Each trigger is awaited before the next reward is processed, so
                            // rewards are handled one after another.
                            _balanceUpdater.DecreaseBalanceAndStopUpdate(cashback.Amount.Value);
                            await _triggerHandler.HandleTrigger(Trigger.Compensation,
                                new Dictionary<string, object> {{"Reward", cashback}}).ConfigureAwait(false);
                        }
                    }
                }
            }
            else
            {
                // The task given to the before-success callback completes only after success
                // handling and AfterPurchaseSucceeded end. The finally block sets it even when
                // either of them throws, so any work waiting on it is released.
                var completion = new TaskCompletionSource<bool>();
                try
                {
                    if (beforeSuccess != null)
                    {
                        await beforeSuccess(finishedPurchase, completion.Task).ConfigureAwait(false);
                    }

                    await HandlePurchaseSuccess(finishedPurchase,
                        context).ConfigureAwait(false);

                    await AfterPurchaseSucceeded(finishedPurchase,
                        context).ConfigureAwait(false);
                }
                finally
                {
                    completion.TrySetResult(true);
                }
            }

            return true;
        }

        public Task<bool> UserCancelled()
        {
            BeforeFinal();
            return Task.FromResult(true);
        }

        /// <summary>
        /// Order: the listener is notified first. Then the delegate handler, if set, ends the
        /// chain. Next the type override handles the purchase if it accepts it. Finally the
        /// configured types are tried in list order, and the first that accepts handles the
        /// purchase. If none accepts, an error is logged and nothing else happens.
        /// </summary>
        private async Task HandlePurchaseSuccess(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            SuccessListener?.Invoke(finishedPurchase);

            var successHandler = SuccessHandler;
            if(successHandler != null)
            {
                await successHandler(finishedPurchase, context).ConfigureAwait(false);
                return;
            }

            var handlerTypeOverride = HandlerType;
            if(handlerTypeOverride != null)
            {
                var handler = (IPaymentSuccessHandler) _lifetimeScope.Resolve(handlerTypeOverride);
                if(handler.ShouldHandleTransaction(finishedPurchase))
                {
                    await handler.HandleTransaction(finishedPurchase, context).ConfigureAwait(false);
                    return;
                }
            }

            foreach(var handlerType in _handlerConfig.HandlerTypes)
            {
                // Each type is resolved from the scope for every purchase and must implement
                // IPaymentSuccessHandler, or the cast throws.
                var handler = (IPaymentSuccessHandler) _lifetimeScope.Resolve(handlerType);
                if(handler.ShouldHandleTransaction(finishedPurchase))
                {
                    await handler.HandleTransaction(finishedPurchase, context).ConfigureAwait(false);
                    return;
                }
            }

            Log.Error("Unhandled transaction");
        }

        /// <summary>
        /// Hook for subclasses that runs after the success handlers, with the same context; the
        /// default returns a completed task.
        /// </summary>
        protected virtual Task AfterPurchaseSucceeded(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            return Task.FromResult(VoidType.Value);
        }
    }
}
