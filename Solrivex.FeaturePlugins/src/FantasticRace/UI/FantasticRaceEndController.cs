/*
 * Controls the feature end popup, which closes through its close button. Unlike the other popups,
 * it logs Displayed and wires its handler in the constructor rather than in OnInitialize. A click
 * logs Click and then completes the operation, and OnStop logs Closed.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceEndController : OperationControllerBase<FantasticRaceEndOperation, FantasticRaceEndView>
    {
        private readonly IFantasticRaceClientEvents _featureClientEvents;

        public FantasticRaceEndController(FantasticRaceEndView view, FantasticRaceEndOperation operation, IFantasticRaceClientEvents featureClientEvents) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;

            _featureClientEvents.PopupEvent(FantasticRacePopupName.End, FantasticRacePopupEventValue.Displayed);

            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
        }

        private async Task CloseClicked()
        {
            // Click is logged before the operation is completed.
            _featureClientEvents.PopupEvent(FantasticRacePopupName.End, FantasticRacePopupEventValue.Click);

            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(FantasticRacePopupName.End, FantasticRacePopupEventValue.Closed);

            base.OnStop();
        }
    }
}
