using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.ScratchCards.Slots
{
    /// <summary>
    /// The scratch cards panel in a game: it shows the cocktails held, the progress to the next
    /// cocktails and the time left, shows each card the cocktails can buy, collapses and expands,
    /// steps aside during free spins and bonus games, and opens the game screen from its button.
    /// </summary>
    public class ScratchCardsSlotPanelController : OperationControllerBase<GameOperation, ScratchCardsSlotPanel>
    {
        private readonly IScratchCardsManager _featureManager;
        private readonly IScratchCardsClientEvents _featureClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;

        public ScratchCardsSlotPanelController(ScratchCardsSlotPanel view, GameOperation operation,
            IScratchCardsManager featureManager, IScratchCardsClientEvents featureClientEvents,
            IFlowCoordinator flowCoordinator) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _flowCoordinator = flowCoordinator;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler<ScratchCardsCocktailsReceivedArgs>(act => _featureManager.ProgressReceived += act, act => _featureManager.ProgressReceived -= act, ProgressReceived);
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, () => UpdateView(true));
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, CollapseRestoreClicked);
            SetupEventHandler(act => View.panelBtnClicked += act, act => View.panelBtnClicked -= act, PanelClicked);
            View.OnUpdate += OnUpdate;
            UpdateView(true);
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.OnUpdate -= OnUpdate;
        }

        private void OnUpdate()
        {
            var inFeature = Operation.IsFreeSpinsOrBonus();
            if (inFeature && !View.IsHidden)
                View.HideOnFsOrBonus();
            else if (!inFeature && View.IsHidden)
                View.ShowAfterFsOrBonus();

            View.TimerTxt.Text = _featureManager.TimeToEnd.FormatFeatureTimer();
        }

        /// <summary>
        /// Cocktails won in a spin animate the indicator.
        /// </summary>
        private void ProgressReceived(ScratchCardsCocktailsReceivedArgs args)
        {
            UpdateView(false);
            if (args.CurrentCocktails > args.LastCocktails)
                View.indicatorStates_indicator_card_anim();
        }

        /// <summary>
        /// Each of the three cards to buy shows while the cocktails pay for it; the panel shows
        /// the card layout while any does, the regular one otherwise.
        /// </summary>
        private void UpdateView(bool isStatic)
        {
            var state = _featureManager.State;
            if (state == null)
                return;

            var cocktails = state.Cocktails ?? 0;
            View.CurrencyAmount.Text = NumberFormatter.FormatCoinsShortRoundDown(cocktails);
            View.CoctailProgress.Numeric.SetValues(0, (float)(state.NextCocktailsProgress ?? 0), (float)(state.NextCocktailsGoal ?? 0));

            var cards = state.CurrentRoundState?.Cards;
            var anyPaid = false;
            for (var i = 0; i < ScratchCardsConstants.CardsCount - 1; i++)
            {
                var card = cards?.ElementAtOrDefault(i);
                var paid = card != null && cocktails >= (card.Price ?? 0);
                anyPaid |= paid;
                View.ChangePanelCardState(i, paid, isStatic);
            }

            View.ChangePanelUiState(anyPaid, isStatic, false);
            View.ChangePanelRegularState(!anyPaid, isStatic);
        }

        private Task PanelClicked()
        {
            if (!IsEnabled())
                return Task.CompletedTask;
            _featureClientEvents.IndicatorEvent(ScratchCardsPanelEventValue.Clicked);
            return _flowCoordinator.ExecuteAction(ScratchCardsConstants.Actions.HeadlineMap);
        }

        private void CollapseRestoreClicked()
        {
            if (View.IsMinimized)
                View.Maximize();
            else
                View.Minimize();
        }

        /// <summary>
        /// Live state with time left, on a machine that does not exclude features.
        /// </summary>
        private bool IsEnabled()
        {
            return _featureManager.Enabled && _featureManager.State != null
                   && _featureManager.TimeToEnd.TotalSeconds > 0
                   && !SlotGroups.SlotWithAllFeaturesDisabled.Contains(Operation.MachineInfo.Id);
        }
    }
}
