/*
 * Drives the tournament-over popup. On initialization it reports the popup as displayed, wires the
 * close and OK buttons to complete the operation with no result, and plays the view's show mode.
 * On stop it reports the popup as closed. The async stop path waits for the base stop and then for
 * the hide event on the Modes state machine, so the hide animation finishes before the stop
 * completes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Solrivex.FeaturePlugins.Tournaments.ClientEvents;
using Solrivex.Common.Util;


namespace Solrivex.FeaturePlugins.Tournaments.UI {

  public class TournamentsOverController : OperationControllerBase<TournamentsOverOperation, TournamentsOverView> {

    private readonly ITournamentsClientEvents _featureClientEvents;


    public TournamentsOverController(TournamentsOverView view, TournamentsOverOperation operation, ITournamentsClientEvents featureClientEvents)
      : base(view, operation) {
      _featureClientEvents = featureClientEvents;
    }


    protected override void OnInitialize() {
      base.OnInitialize();

      _featureClientEvents.PopupEvent(TournamentsPopupName.Over, TournamentsPopupEventValue.Displayed);


      SetupActionEventHandler(
        act => View.closeBtnClicked += act,
        act => View.closeBtnClicked -= act,
        CloseClicked
      );

      // The OK button shares the close handler, so both buttons end the popup the same way.
      SetupActionEventHandler(
        act => View.okBtnClicked += act,
        act => View.okBtnClicked -= act,
        CloseClicked
      );

      View.Modes_show();
    }

    public void CloseClicked() {
      Operation.Complete(VoidType.Value);
    }


    protected override void OnStop() {
      _featureClientEvents.PopupEvent(TournamentsPopupName.Over, TournamentsPopupEventValue.Closed);
      base.OnStop();
    }

    protected override async Task OnStopAsync() {
      await base.OnStopAsync().ConfigureAwait(false);
      await View.Modes.SendEventAndWait("hide").ConfigureAwait(false);
    }

  }

}
