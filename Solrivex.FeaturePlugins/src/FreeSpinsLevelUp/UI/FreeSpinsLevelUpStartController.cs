/*
 * Drives the start popup of the feature. On initialization it reports the popup as displayed,
 * wires the OK button to close, shows the view and fills the free-spin count, the next level and
 * the level delta from the operation's model. Closing completes the operation, and stopping
 * reports the popup as closed. It has no auto-close timer; the OK button and the operation's back
 * key both reach CloseClicked.
 */
using System.Globalization;
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.ClientEvents;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using Solrivex.Common.Util;
using Solrivex.Common.Operations;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI
{
    public class FreeSpinsLevelUpStartController : OperationControllerBase<FreeSpinsLevelUpStartOperation, FreeSpinsLevelUpStartView>
    {
        private readonly IFreeSpinsLevelUpClientEvents _featureClientEvents;

        public FreeSpinsLevelUpStartController(FreeSpinsLevelUpStartView view,
            FreeSpinsLevelUpStartOperation operation,
            IFreeSpinsLevelUpClientEvents featureClientEvents) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(FreeSpinsLevelUpPopupName.StartPopup, FreeSpinsLevelUpPopupEventValue.Displayed);
            SetupActionEventHandler((x) => View.okBtnClicked += x, (x) => View.okBtnClicked -= x, CloseClicked);
            View.Modes_show();
            SetupData(Operation.Model);
        }

        public void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(FreeSpinsLevelUpPopupName.StartPopup, FreeSpinsLevelUpPopupEventValue.Closed);
            base.OnStop();
        }

        private void SetupData(FreeSpinsLevelUpModel model)
        {
            // Without a model, the view keeps whatever texts its scene holds.
            if (model == null)
            {
                return;
            }

            View.FS_count.Text = model.FreeSpinsCount.ToString(CultureInfo.InvariantCulture);
            View.Level_count.Text = model.NextLevel.ToString();
            View.WinAgain_count.Text = model.LevelDelta.ToString();
        }
    }
}
