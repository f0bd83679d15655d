/*
 * Shows the inbox tooltip for the welcome free-spin package at most once per local calendar day,
 * and only while the lobby tutorial has nothing left to show. It checks a client feature flag and
 * compares the stored show date with today. It then scans the displayable compensations for a
 * free-spin or wheel-spin gift. On a match it shows the tooltip through the top buttons and stores
 * the current UTC time as the new show date.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GabyTutorial.Actions
{
    [FlowAction("welcome_fs_package_tooltip")]
    internal class InboxWelcomeFSPackageTooltipAction : IFlowAction
    {
        private readonly IClientProperties _clientProperties;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly ICompensationHolder _compensationHolder;
        private readonly IStoredProperties _storedProperties;
        private readonly IGabyTutorialManager _gabyTutorialManager;

        public InboxWelcomeFSPackageTooltipAction(IClientProperties clientProperties, ITopButtonsProvider topButtonsProvider, 
            ICompensationHolder compensationHolder, IStoredProperties storedProperties, IGabyTutorialManager gabyTutorialManager)
        {
            _clientProperties = clientProperties;
            _topButtonsProvider = topButtonsProvider;
            _compensationHolder = compensationHolder;
            _storedProperties = storedProperties;
            _gabyTutorialManager = gabyTutorialManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Uses the same two checks that let GabyTutorialAction start the lobby tutorial, so
            // the tooltip waits until no lobby steps remain.
            if(_gabyTutorialManager.ShouldShowTutorial() && _gabyTutorialManager.GetUncompletedStepsForLocations("lobby").Any())
            {
                return;
            }

            // The flag defaults to false, so the tooltip stays off unless the client property is
            // set.
            if (_clientProperties.Get("features.inbox.welcomeFSPackageTooltip.enabled", false))
            {
                var tooltipShownProperty = _storedProperties.GetClientProperty("inbox.welcomeFSPackageTooltipShownDate", "");
                DateTime shownTime;
                // A missing or unparsable stored value counts as never shown. A parsed value is
                // compared by its local date, so a show saved late in the UTC day can fall on the
                // next local day in a zone ahead of UTC.
                if (!DateTime.TryParse(tooltipShownProperty, out shownTime) || shownTime.ToLocalTime().Date != DateTime.Now.Date)
                {
                    // Only gifts in machine free-spin or wheel free-spin currency count, matched
                    // by the enum's description text.
                    var anyInboxFreeSpinGift =
                        _compensationHolder.GetAvailableCompensationsForDisplay().Any(
                            c =>
                                c.Gifts.Any(
                                    g => g.CurrencyType == CurrencyType.FreeSpins.GetDescription() ||
                                         g.CurrencyType == CurrencyType.WheelSpins.GetDescription()));
                    if (anyInboxFreeSpinGift)
                    {
                        _topButtonsProvider.TopButtons.DisplayWelcomeFSPackageInboxTooltip(0);
                        // The date is saved only after the tooltip is shown, so a day with no
                        // qualifying gift keeps the old date and the check runs again on the next
                        // execution.
                        await _storedProperties.SaveProperty("inbox.welcomeFSPackageTooltipShownDate", DateTime.UtcNow.ToString("u"))
                            .ConfigureAwait(false);
                    }
                }
            }
        }
    }
}
