/*
 * Popup operation that hands its daily bonus info to its DailyBonusController and lets the back
 * key close the popup. The info is passed to the controller in OnCreated, and the back key tracks
 * a close event and completes with no value.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.DailyBonus.ClientEvents;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.DailyBonus.UI
{
    public class DailyBonusOperation: PopupOperation<DailyBonusController, DailyBonusView, VoidType>, IBackHandler
    {
        private readonly DailyBonusInfo _dailyBonusInfo;
        private readonly IAnalyticsService _analytics;

        public DailyBonusOperation(DailyBonusInfo dailyBonusInfo, IOperationContext context,
            IControllerFactory controllerFactory, IAnalyticsService analytics)
            : base(context, controllerFactory)
        {
            _dailyBonusInfo = dailyBonusInfo;
            _analytics = analytics;
        }

        protected override void OnCreated()
        {
            Controller.SetDailyBonusInfo(_dailyBonusInfo);
        }

        /// <summary>
        /// Closes the popup without playing the bonus; returning true reports the key as consumed.
        /// </summary>
        public bool HandleBackKey()
        {
            _analytics.TrackEvent(new CloseClickEvent("daily_bonus"), false);
            this.Complete(VoidType.Value);
            return true;
        }
    }
}
