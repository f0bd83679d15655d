using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.Services;
using Solrivex.FeaturePlugins.Words.UI;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.Words.Slots
{
    /// <summary>
    /// The words panel in a game: it shows the bags held and the time left, plays the collect
    /// animation for a bag won in a spin, collapses and expands, steps aside during free spins and
    /// bonus games, and opens the game screen from its button.
    /// </summary>
    public class WordsSlotPanelController : OperationControllerBase<GameOperation, WordsSlotPanel>
    {
        private readonly IWordsManager _featureManager;
        private readonly IWordsClientEvents _featureClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;

        public WordsSlotPanelController(WordsSlotPanel view, GameOperation operation, IWordsManager featureManager,
            IWordsClientEvents featureClientEvents, IFlowCoordinator flowCoordinator) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _flowCoordinator = flowCoordinator;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler<WordsBagType>(act => _featureManager.BagsReceived += act, act => _featureManager.BagsReceived -= act, BagReceived);
            SetupActionEventHandler(act => _featureManager.InfoUpdated += act, act => _featureManager.InfoUpdated -= act, ShowBags);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, CollapseRestoreClicked);
            SetupEventHandler(act => View.wordsBtnClicked += act, act => View.wordsBtnClicked -= act, WordsClicked);
            View.Updated += OnUpdate;
            ShowBags();
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.Updated -= OnUpdate;
        }

        private void OnUpdate()
        {
            var inFeature = Operation.IsFreeSpinsOrBonus();
            if (inFeature && !View.IsHidden)
                View.Hide(true);
            else if (!inFeature && View.IsHidden)
                View.Show(true);

            if (_featureManager.ShowTimer)
                View.TimerTxt.Text = _featureManager.TimeToEnd.FormatFeatureTimer();
            else
                View.TimerBGStates.SendEventIfNeeded("timer_static_hide");
        }

        private void ShowBags()
        {
            var bags = _featureManager.State?.Bags;
            if (bags == null)
                return;
            View.SetBalance(bags.Sum(bag => bag?.Count ?? 0));
        }

        /// <summary>
        /// The count is redrawn by the InfoUpdated that follows every bag received.
        /// </summary>
        private void BagReceived(WordsBagType bag)
        {
            View.bagCollectStates_collect_anim();
        }

        private Task WordsClicked()
        {
            if (!IsEnabled())
                return Task.CompletedTask;
            _featureClientEvents.IndicatorEvent(WordsPanelEventValue.Clicked);
            return _flowCoordinator.ExecuteAction(WordsConstants.Actions.HeadlineMap);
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
