/*
 * Chooses and runs the popup for a personal offer. The loader records a start time, then picks a
 * single-option popup, a multi-option popup without scroll, or a multi-option popup with scroll.
 * The choice depends on the option count and the display type. It completes with a copy of the
 * popup's result only after that result's success task finishes, and with null otherwise. The
 * without-scroll operation binds a controller to a view it is given, reports how long the offer
 * took to appear, and treats back as closing.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class ShowMultiPersonalOfferWithoutScrollOperation : PopupOperation<MultiPersonalOfferControllerWithoutScroll,
        MultiPersonalOfferWithoutScrollView, PoDisplayResult>
    {
        private readonly Offer _personalOffer;
        private readonly MultiPersonalOfferWithoutScrollView _view;
        private readonly IControllerFactory _controllerFactory;
        private readonly IAnalyticsService _analytics;

        public ShowMultiPersonalOfferWithoutScrollOperation(Offer personalOffer, MultiPersonalOfferWithoutScrollView view,
            IOperationContext context, IControllerFactory controllerFactory, IAnalyticsService analytics) : base(context,
            controllerFactory)
        {
            _personalOffer = personalOffer;
            _view = view;
            _controllerFactory = controllerFactory;
            _analytics = analytics;
        }

        /// <summary>
        /// The controller is created with both the view and this operation, then given the offer
        /// before the popup starts.
        /// </summary>
        protected override void InitControllerAndView(out MultiPersonalOfferControllerWithoutScroll controller,
            out MultiPersonalOfferWithoutScrollView view)
        {
            view = _view;
            controller = _controllerFactory.CreateWithView<MultiPersonalOfferControllerWithoutScroll>(view, this);
            controller.SetOffer(_personalOffer);
        }

        protected override void OnStarted()
        {
            base.OnStarted();
            // Measured from the timestamp that LoadAndShowPersonalOfferOperation stores in the
            // static PersonalOfferContext when constructed, so it includes the download and the
            // view creation.
            _analytics.TrackEvent(new POSeeTimeEvent(TrackEventUtil.GetTimeStamp() - PersonalOfferContext.StartPersonalOfferTime,
                    PersonalOfferContext.POInitiator, _personalOffer.ServerTrigger, _personalOffer.PersonalOffer)
                .WithParams(_personalOffer.PersonalOffer));
        }

        public override bool HandleBackKey()
        {
            // Closes with a null result, which the loader passes on as no purchase.
            Complete(null);

            return true;
        }
    }

    public class LoadAndShowPersonalOfferOperation : AsyncOperationWithResultBase<PoDisplayResult>, IBackHandler
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(typeof(LoadAndShowPersonalOfferOperation));
        private readonly Offer  _personalOffer;
        private readonly IPersonalOfferResourceLoader _personalOfferResourceLoader;
        private readonly IViewFactory _viewFactory;

        public LoadAndShowPersonalOfferOperation(Offer personalOffer, IOperationContext context,
            IPersonalOfferResourceLoader personalOfferResourceLoader, IViewFactory viewFactory) : base(context)
        {
            // Stored in shared static state when the operation is constructed, not when it
            // executes, so a later offer overwrites it.
            PersonalOfferContext.StartPersonalOfferTime = TrackEventUtil.GetTimeStamp();
            _personalOffer = personalOffer;
            _personalOfferResourceLoader = personalOfferResourceLoader;
            _viewFactory = viewFactory;
        }

        protected override async Task InternalExecute()
        {
            try
            {
                Log.Trace("Starting operation");
                AsyncOperationWithResultBase<PoDisplayResult> operation;

                // Null options or a single option use the simple popup; two or more use a
                // multi-option view.
                if (_personalOffer.PersonalOffer.PaymentOptions == null ||
                    _personalOffer.PersonalOffer.PaymentOptions.Count <= 1)
                {
                    Log.Info("Loading simple personal offer");
                    var view = await _personalOfferResourceLoader.DownloadAndCreatePopupView(_personalOffer.PersonalOffer).ConfigureAwait(false);
                    Log.Trace("View created");
                    operation = await Context.StartOperation<ShowPersonalOfferOperation>(_personalOffer, view).ConfigureAwait(false);
                }
                else
                {
                    // The display type is compared with the enum value's description string.
                    if(_personalOffer.PersonalOffer.DisplayType == DisplayType.MultiOptionWithoutScroll.GetDescription())
                    {
                        Log.Info("Loading multi personal offer without scroll");
                        var multiPersonalOfferWithoutScroll = await _personalOfferResourceLoader.DownloadAndCreateMultiPersonalOfferWithoutScroll(_personalOffer.PersonalOffer).ConfigureAwait(false);
                        if (multiPersonalOfferWithoutScroll != null)
                        {
                            Log.Info("View created");
                            operation = await Context.StartOperation<ShowMultiPersonalOfferWithoutScrollOperation>(_personalOffer, multiPersonalOfferWithoutScroll).ConfigureAwait(false);
                        }
                        else
                        {
                            // When the without-scroll view cannot be created, the fallback takes a
                            // with-scroll view from the view factory instead of downloading one.
                            var multiPersonalOfferWithScroll = _viewFactory.CreateView<MultiPersonalOfferWithScrollView>();
                            Log.Info("Failed to create MultiPersonalOfferWithoutScrollView");
                            operation = await Context.StartOperation<ShowMultiPersonalOfferWithScrollOperation>(_personalOffer, multiPersonalOfferWithScroll).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        Log.Info("Loading multi personal offer");
                        var view = await _personalOfferResourceLoader.DownloadAndCreateMultiPersonalOfferWithScroll(_personalOffer.PersonalOffer).ConfigureAwait(false);
                        Log.Trace("View created");
                        operation = await Context.StartOperation<ShowMultiPersonalOfferWithScrollOperation>(_personalOffer, view).ConfigureAwait(false);
                    }
                }

                await ProcessResult(operation).ConfigureAwait(false);
            }
            catch (Exception)
            {
                Complete(null);
            }
        }

        /// <summary>
        /// Only a completed operation whose result has a success task counts. That task is awaited,
        /// so if it fails the exception reaches the catch in InternalExecute and the result is
        /// null. On success, the fields are copied into a new PoDisplayResult.
        /// </summary>
        private async Task ProcessResult(AsyncOperationWithResultBase<PoDisplayResult> operation)
        {
            if (operation.IsCompleted && operation.ResultTask.Result?.SuccessTask != null)
            {
                await operation.ResultTask.Result.SuccessTask.ConfigureAwait(false);

                Complete(new PoDisplayResult(operation.ResultTask.Result.PersonalOffer, operation.ResultTask.Result.PaymentOption, operation.ResultTask.Result.FinishedPurchase, operation.ResultTask.Result.SuccessTask));
            }
            else
            {
                Complete(null);
            }
        }

        protected override Task FinishExecution()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Consumes the back key and does nothing else, so back presses stop here while the popup
        /// loads.
        /// </summary>
        public bool HandleBackKey()
        {
            return true;
        }
    }
}
