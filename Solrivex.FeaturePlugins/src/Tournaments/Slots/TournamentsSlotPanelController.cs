using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.Tournaments.ClientEvents;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.FeaturePlugins.Tournaments.UI;
using Solrivex.Machines;
using MetroLog;
using Pulse;

namespace Solrivex.FeaturePlugins.Tournaments.Slots
{
    /// <summary>
    /// Tournament panel in the slot: the shared panel logic of the base, redrawn whenever a spin
    /// brings cups or the held state changes.
    /// </summary>
    public class TournamentsSlotPanelController : TournamentsPanelBaseController<GameOperation, TournamentsSlotsPanel>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TournamentsSlotPanelController>();

        private readonly ITournamentsManager _featureManager;

        public TournamentsSlotPanelController(TournamentsSlotsPanel view, GameOperation operation,
            ITournamentsClientEvents clientEvents, IFlowCoordinator flowCoordinator,
            ITournamentsManager featureManager, IAppState appState, IBalanceIndicatorPresenter balanceIndicatorPresenter)
            : base(view, operation, clientEvents, flowCoordinator, featureManager, appState, balanceIndicatorPresenter)
        {
            _featureManager = featureManager;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);

            SetupEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, UpdateView);
            SetupEventHandler<TournamentsCupsReceivedArgs>(act => _featureManager.ProgressReceived += act,
                act => _featureManager.ProgressReceived -= act, OnCupsReceived);
        }

        private async Task OnCupsReceived(TournamentsCupsReceivedArgs args)
        {
            // Cups come from the spin thread; the panel is redrawn on the game context.
            await SwitchContext.To(View.Game);
            await UpdateView().ConfigureAwait(false);
        }
    }
}
