/*
 * Runs the whole rating flow and reduces it to one RateUsResult. InternalExecute takes either the
 * settings-button path or the popup path. With the star filter on, the user first rates 1 to 5
 * stars: a 5 leads to the platform's rating popup, and a lower rating leads to the help-improve
 * prompt, followed by a thanks popup after a Yes or No. Each child operation is awaited through
 * the shared operation context, and its outcome, fault or cancellation becomes Complete or
 * CompleteWithError on this operation.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.LocalRating.UI;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.RateUs.UI
{
    public class RateUsOperation : AsyncOperationWithResultBase<RateUsResult>
    {
        private readonly Trigger _trigger;
        /// <summary>
        /// True when started from the settings button; it only decides whether InternalExecute
        /// calls RateUsFromButton.
        /// </summary>
        private readonly bool _fromSettingButton;
        private readonly IClientProperties _clientProperties;
        private readonly IDeviceInfoProvider _deviceInfoProvider;

        public RateUsOperation(Trigger trigger, bool fromSettingButton, IOperationContext context, IClientProperties clientProperties, IDeviceInfoProvider deviceInfoProvider) : base(context)
        {
            _trigger = trigger;
            _fromSettingButton = fromSettingButton;
            _clientProperties = clientProperties;
            _deviceInfoProvider = deviceInfoProvider;
        }

        protected override async Task InternalExecute()
        {
            if (_fromSettingButton)
            {
                await RateUsFromButton().ConfigureAwait(false);
            } else {
                await ReateWithPopup().ConfigureAwait(false);
            }
        }

        private async Task RateUsFromButton()
        {
            // With the star filter off, a settings-button tap completes as Rate and shows no
            // popup. With the filter on, the popup flow's result is reported; Rate then only
            // completes an operation that the flow left open.
            if (_clientProperties.Get("features.rateUs.starsFilter.enabled", true))
                await ReateWithPopup().ConfigureAwait(false);
            
            Complete(RateUsResult.Rate);
        }

        private async Task ReateWithPopup()
        {
            // With the star filter off, the star and help-improve steps are skipped and the
            // platform rating popup decides the result.
            if (!_clientProperties.Get("features.rateUs.starsFilter.enabled", true))
            {
                await CompleteWithRateUsPopup().ConfigureAwait(false);
                return;
            }
            
            // The stars result is null when the popup was closed or dismissed with the back key;
            // otherwise it is the star count, 1 to 5.
            var starsOperation = await Context.StartOperation<RateUsStarsOperation>().ConfigureAwait(false);
            if (starsOperation.IsCompleted)
            {
                if (!starsOperation.ResultTask.Result.HasValue)
                {
                    Complete(RateUsResult.Cancel);
                }
                else if (starsOperation.ResultTask.Result == 5)
                {
                    // Only a full rating reaches the store popup; tapping the fifth star gives
                    // index 4, which becomes rating 5.
                    await CompleteWithRateUsPopup().ConfigureAwait(false);
                }
                else
                {
                    var operation = await Context.StartOperation<HelpImproveOperation>().ConfigureAwait(false);
                    var result = operation.ResultTask?.Result;
                    // Only a Yes or No answer earns the thanks popup, and Cancel or an unfinished
                    // operation skips it; for example, 3 stars followed by No shows the thanks
                    // popup.
                    if (operation.IsCompleted && result.HasValue && (result == HelpImproveResult.Yes || result == HelpImproveResult.No))
                    {
                        await Context.StartOperation<ThanksForTimePopupOperation>().ConfigureAwait(false);
                    }
                    // Every rating below 5 ends as Later, whatever the help-improve answer was.
                    Complete(RateUsResult.Later);
                }
            }
            else if (starsOperation.ResultTask.IsFaulted)
            {
                // A fault in the stars operation becomes this operation's error instead of a
                // result.
                CompleteWithError(starsOperation.ResultTask.Exception);
            }
            else if (starsOperation.ResultTask.IsCanceled)
            {
                Complete(RateUsResult.Cancel);
            }
        }


        private async Task CompleteWithRateUsPopup()
        {
            OperationWithResultBase<RateUsResult> popupOperation;
            // The platform string must equal "android" exactly; any other value uses
            // RateUsPopupOperation. Both popups receive the trigger for their analytics events.
            if (_deviceInfoProvider.ResPlatform == "android") {
                popupOperation = await Context.StartOperation<HavingFunRateUsPopupOperation>(_trigger).ConfigureAwait(false);
            } else {
                popupOperation = await Context.StartOperation<RateUsPopupOperation>(_trigger).ConfigureAwait(false);
            }

            if (popupOperation.IsCompleted)
            {
                Complete(popupOperation.ResultTask.Result);
            }
            else if (popupOperation.ResultTask.IsFaulted)
            {
                CompleteWithError(popupOperation.ResultTask.Exception);
            }
            else
            {
                // A popup that neither completed nor faulted is treated as cancelled.
                Complete(RateUsResult.Cancel);
            }
        }

        /// <summary>
        /// Nothing is left to do once the flow has completed, so an already finished task is
        /// returned.
        /// </summary>
        protected override Task FinishExecution()
        {
            return Task.FromResult(true);
        }
    }
}
