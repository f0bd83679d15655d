/*
 * Opens the experience booster popup as a flow action. The action first checks a client property
 * flag; if the flag is off, it shows an "unavailable" toast and stops. Otherwise it fetches
 * booster info from the bonus service, caches any non-null result in the shared
 * XpBoosterInfoHolder, and starts XpBlastPopupOperation with that info. A failure anywhere in the
 * fetch or the operation start is logged, reported to analytics and shown with the same toast.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.DoubleXP.UI;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.Toasts;
using MetroLog;

namespace Solrivex.Features.DoubleXP.Actions
{
    [FlowAction("xp_blast_popup")]
    public class XpBlastPopupAction : IFlowAction
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(XpBlastPopupAction));
        private readonly IBonusService _bonusService;
        private readonly IClientProperties _clientProperties;
        private readonly IToastShower _toastShower;
        private readonly IAnalyticsService _analyticsService;
        private readonly XpBoosterInfoHolder _xpBoosterInfoHolder;

        public XpBlastPopupAction(XpBoosterInfoHolder xpBoosterInfoHolder, IBonusService bonusService, IClientProperties clientProperties, IToastShower toastShower,
            IAnalyticsService analyticsService)
        {
            _xpBoosterInfoHolder = xpBoosterInfoHolder;
            _bonusService = bonusService;
            _clientProperties = clientProperties;
            _toastShower = toastShower;
            _analyticsService = analyticsService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // The flag defaults to true, so a missing property leaves the feature on.
            var enabled = _clientProperties.Get("features.experienceBoosters.enabled", true);
            if (!enabled)
            {
                _toastShower.QueryToast(new ExperienceBoosterUnavailableToast());
                return;
            }

            try
            {
                var info = await _bonusService.GetExperienceBoosterInfo().ConfigureAwait(false);
                // A null result is not cached, so the holder keeps its previous info, but the
                // popup is still started with null.
                if (info != null)
                {
                    _xpBoosterInfoHolder.UpdateBoosterInfo(info);
                }

                // This call is inside the try, so an exception thrown while starting the popup
                // also ends in the unavailable toast below.
                await environment.Context.StartOperation<XpBlastPopupOperation>(info).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Exceptions are not rethrown; the flow continues after Execute returns normally.
                Log.Error("Exception requesting booster info", e);
                _analyticsService.LogException(e);
                _toastShower.QueryToast(new ExperienceBoosterUnavailableToast());
            }
        }
    }
}
