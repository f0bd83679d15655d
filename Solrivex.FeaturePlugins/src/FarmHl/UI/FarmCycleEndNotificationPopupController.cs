/*
 * Shows the farm cycle-end notification popup in one of three text states, chosen from the
 * service's time to cycle end and time to week end, and reports which one was shown. The close and
 * OK buttons both go through OnCloseBtnClicked, which reports the close and completes the
 * operation; the operation's back-key handler calls the same method. If neither time condition
 * holds, a warning is logged and the operation completes at once.
 */
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.FarmHl.BaseViews;
using Solrivex.FeaturePlugins.FarmHl.ClientEvents;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class FarmCycleEndNotificationPopupController : OperationControllerBase<FarmCycleEndNotificationPopupOperation, FarmHLPopupsLastPopupsViewBase>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmCycleEndNotificationPopupController");

        private readonly IFarmHlService _farmHlService;
        private readonly IFarmClientEvents _farmClientEvents;

        public FarmCycleEndNotificationPopupController(FarmHLPopupsLastPopupsViewBase view, FarmCycleEndNotificationPopupOperation operation, IFarmHlService farmHlService, IFarmClientEvents farmClientEvents)
            : base(view, operation)
        {
            _farmHlService = farmHlService;
            _farmClientEvents = farmClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseBtnClicked);
            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OnCloseBtnClicked);
            
            // This is true when the cycle ends less than a day after the week ends. Example:
            // TimeToEnd 3.5 days and TimeToWeekEnd 3 days give 0.5 < 1.
            bool isLastDay = _farmHlService.TimeToEnd.TotalDays - _farmHlService.TimeToWeekEnd.TotalDays < 1;
            // This is true when the week ends within one day.
            bool isLastWeek = _farmHlService.TimeToWeekEnd.TotalDays < 1;

            // When both are true, last_chance is shown. When only isLastDay is true, last_week is
            // shown, and when only isLastWeek is true, last_day is shown; each state sends its
            // matching event.
            if (isLastDay)
            {
                if (isLastWeek)
                {
                    _farmClientEvents.CycleEndNotificationPopup(FarmCycleEndNotificationPopupValue.LastChanceDisplayed);
                    View.textStates_last_chance();
                }
                else
                {
                    _farmClientEvents.CycleEndNotificationPopup(FarmCycleEndNotificationPopupValue.LastWeekDisplayed);
                    View.textStates_last_week();
                }
            }
            else
            {
                if (isLastWeek)
                {
                    _farmClientEvents.CycleEndNotificationPopup(FarmCycleEndNotificationPopupValue.LastDayOfWeekDisplayed);
                    View.textStates_last_day();
                }
                else
                {
                    // With neither condition true, the operation completes here, but Modes_show
                    // below still runs.
                    Log.Warn("Farm Start Week shown in wrong conditions");
                    Operation.Complete(VoidType.Value);
                } 
            }
            
            View.Modes_show();
        }

        /// <summary>
        /// The operation's back-key handler also calls this method.
        /// </summary>
        public void OnCloseBtnClicked()
        {
            _farmClientEvents.CycleEndNotificationPopup(FarmCycleEndNotificationPopupValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}
