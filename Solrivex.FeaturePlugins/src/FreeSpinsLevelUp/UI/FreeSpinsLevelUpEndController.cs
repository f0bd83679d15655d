/*
 * Drives the end popup of the feature, which closes on the OK button, on the back key, or by
 * itself once a configured delay has passed. On initialization it reports the popup as displayed,
 * wires the button, fills the free-spin count and level from the operation's model and sets a
 * deadline. After that, each time the view raises Updated, OnUpdated either advances the button's
 * progress bar or closes the popup. Closing completes the operation, and stopping reports the
 * popup as closed and detaches the update handler.
 */
using System;
using System.Globalization;
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.ClientEvents;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using Solrivex.Common.Util;
using Solrivex.Common.Operations;
using Pulse;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI
{
    public class FreeSpinsLevelUpEndController : OperationControllerBase<FreeSpinsLevelUpEndOperation, FreeSpinsLevelUpEndView>
    {
        private readonly IFreeSpinsLevelUpClientEvents _featureClientEvents;
        private readonly IFreeSpinsLevelUpManager _featureManager;

        /// <summary>
        /// Set by the first close, so later calls do not complete the operation again; these
        /// include one per update after the deadline and a button press during the countdown.
        /// </summary>
        private bool _popupClosed;

        private DateTime _operationIsExpiredDateTime;

        public FreeSpinsLevelUpEndController(FreeSpinsLevelUpEndView view,
            FreeSpinsLevelUpEndOperation operation,
            IFreeSpinsLevelUpClientEvents featureClientEvents,
            IFreeSpinsLevelUpManager featureManager) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(FreeSpinsLevelUpPopupName.EndPopup, FreeSpinsLevelUpPopupEventValue.Displayed);
            SetupActionEventHandler((x) => View.okBtnClicked += x, (x) => View.okBtnClicked -= x, CloseClicked);
            View.Modes_show();
            SetupData(Operation.Model);

            View.Updated += OnUpdated;
            // The deadline is fixed once here from local time, while the delay is read again on
            // every update to scale the progress.
            _operationIsExpiredDateTime = DateTime.Now.AddMilliseconds(_featureManager.DurationAppearingPopupBeforeAutoCloseInMs);
        }

        private void OnUpdated()
        {
            var currentDateTime = DateTime.Now;
            if (_operationIsExpiredDateTime >= currentDateTime)
            {
                var subtractedTime = (_operationIsExpiredDateTime - currentDateTime).TotalMilliseconds;
                // With a 5000 ms delay and 2000 ms left, progress is 1 - 2000/5000 = 0.6, so the
                // bar fills from 0 toward 1 as the deadline nears.
                float progressValue = 1f - (float)(subtractedTime / _featureManager.DurationAppearingPopupBeforeAutoCloseInMs);
                View.Btn_progress.Numeric.Value = progressValue;
            }
            else
            {
                CloseClicked();
            }
        }

        public void CloseClicked()
        {
            if (_popupClosed)
            {
                return;
            }
            _popupClosed = true;
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(FreeSpinsLevelUpPopupName.EndPopup, FreeSpinsLevelUpPopupEventValue.Closed);
            base.OnStop();
            View.Updated -= OnUpdated;
        }

        private void SetupData(FreeSpinsLevelUpModel model)
        {
            if (model == null)
            {
                return;
            }

            View.FS_count.Text = model.FreeSpinsCount.ToString(CultureInfo.InvariantCulture);
            View.Level_count.Text = model.NextLevel.ToString();
        }
    }
}
