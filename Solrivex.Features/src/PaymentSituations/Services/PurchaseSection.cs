/*
 * Runs follow-up work for a payment option when a PurchaseSection is disposed and reports when
 * that work ends. The caller sets PaymentOption, and Dispose then passes the section, its lifetime
 * scope, its operation and the option to the supplied action. HandleCompletionTask lets other code
 * wait for that work: the action completes it through SetCompleted, and if the action throws, the
 * exception is put on the task. PurchaseSectionCreator builds sections whose action resolves the
 * feature factory and runs each matching feature dispose handler as a child operation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class PurchaseSection : IDisposable
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IEventHandlerOperation _operation;
        private readonly Func<PurchaseSection, ILifetimeScope, IEventHandlerOperation, PaymentOptionDTO, Task> _action;
        /// <summary>
        /// Completed by SetCompleted or faulted with the action's exception. It stays pending if
        /// Dispose never runs the action.
        /// </summary>
        private TaskCompletionSource<VoidType> _handleCompletionSource = new TaskCompletionSource<VoidType>();

        public Task HandleCompletionTask => _handleCompletionSource.Task;
        public PaymentOptionDTO PaymentOption { get; set; }

        public PurchaseSection(ILifetimeScope lifetimeScope, IEventHandlerOperation operation, Func<PurchaseSection, ILifetimeScope, IEventHandlerOperation, PaymentOptionDTO, Task> action)
        {
            _lifetimeScope = lifetimeScope;
            _operation = operation;
            _action = action;
        }

        /// <summary>
        /// Because this is async void, Dispose returns to its caller at the first await, so
        /// HandleCompletionTask is the way to wait for the handling to finish.
        /// </summary>
        public async void Dispose()
        {
            // With no PaymentOption the action is skipped, and HandleCompletionTask never
            // completes.
            if (PaymentOption != null)
            {
                try
                {
                    await _action(this, _lifetimeScope, _operation, PaymentOption);
                }
                catch (Exception ex)
                {
                    // TrySetException does not throw if SetCompleted already finished the task
                    // before the exception was raised.
                    _handleCompletionSource.TrySetException(ex);
                }
            }
        }

        public void SetCompleted()
        {
            // Repeated calls do nothing, because SetResult would throw on a task that is already
            // completed.
            if (!_handleCompletionSource.Task.IsCompleted && !_handleCompletionSource.Task.IsCanceled)
                _handleCompletionSource.SetResult(VoidType.Value);
        }
    }

    internal static class PurchaseSectionCreator
    {
        public static PurchaseSection CreateFeatureHandledPaymentSection(ILifetimeScope lifetimeScope, IEventHandlerOperation operation)
        {
           return new PurchaseSection(lifetimeScope, operation, HandlePurchaseSectionDispose);
        }

        /// <summary>
        /// Used as the action of every section from CreateFeatureHandledPaymentSection, and it runs
        /// from Dispose.
        /// </summary>
        private static async Task HandlePurchaseSectionDispose(PurchaseSection purchaseSection, ILifetimeScope lifetimeScope, IEventHandlerOperation operation, PaymentOptionDTO paymentOption)
        {
            var featureFactory = lifetimeScope.Resolve<IFeatureFactory>();
            var purchaseHandlers = featureFactory.GetFeatures().Where(f => f.PurchaseSectionDisposeHandlerConfig != null).Select(f => f.PurchaseSectionDisposeHandlerConfig).ToList();
            var handlerConfigs = purchaseHandlers;
            // With no extra items no handler runs, but the section is still marked completed
            // below.
            if (paymentOption?.ExtraPurchaseItems != null)
            {
                foreach (var afterPurchaseHandlerConfig in handlerConfigs)
                {
                    // A handler applies only when its allowed types include the option's type and
                    // at least one extra item has the handler's feature extra type; an option with
                    // no items of that type skips it.
                    if (afterPurchaseHandlerConfig.AllowedPurchaseTypes != null && afterPurchaseHandlerConfig.AllowedPurchaseTypes.Contains(paymentOption.Type) &&
                        paymentOption.ExtraPurchaseItems.Any(i => i.Type == afterPurchaseHandlerConfig.FeatureExtraType))
                    {
                        if(afterPurchaseHandlerConfig.HandlerOperation != null)
                        {
                            // Sounds are suspended only while the child handler runs. If the child
                            // throws, ResumeSounds and SetCompleted are skipped and the exception
                            // reaches Dispose, which faults the completion task.
                            await operation.HandleEvent(OperationEvents.SuspendSounds).ConfigureAwait(false);
                            await operation.Context.StartChildOperationByType(afterPurchaseHandlerConfig.HandlerOperation).ConfigureAwait(false);
                            await operation.HandleEvent(OperationEvents.ResumeSounds).ConfigureAwait(false);
                        }
                    }
                }
            }

            // Reached after every matching handler has run in turn, so waiters see all handlers
            // finished.
            purchaseSection.SetCompleted();
        }
    }
}
