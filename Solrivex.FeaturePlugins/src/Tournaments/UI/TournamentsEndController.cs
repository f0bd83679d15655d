/*
 * Drives the tournament end popup. On initialize it reports the popup as displayed, wires the
 * close and OK buttons, and plays the show state. On stop it reports the popup as closed, then
 * waits for the "hide" animation after the base async stop.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Tournaments.ClientEvents;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsEndController : OperationControllerBase<TournamentsEndOperation, TournamentsEndView>
    {
        private readonly ITournamentsClientEvents _featureClientEvents;

        public TournamentsEndController(TournamentsEndView view, TournamentsEndOperation operation, 
            ITournamentsClientEvents featureClientEvents)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(TournamentsPopupName.End, TournamentsPopupEventValue.Displayed);

            // The close and OK buttons share one handler, so both only complete the operation.
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);

            // Runs after base.OnInitialize and the handler wiring, so the buttons are live when
            // the show animation starts.
            View.Modes_show();
        }

        public void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(TournamentsPopupName.End, TournamentsPopupEventValue.Closed);

            base.OnStop();
        }

        protected override async Task OnStopAsync()
        {
            await base.OnStopAsync().ConfigureAwait(false);

            // Waits for the hide animation to finish after the base async stop.
            await View.Modes.SendEventAndWait(@"hide").ConfigureAwait(false);
        }
    }
}
