using System;
using System.Globalization;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.ClientEvents;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots.ShowingStrategy;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots
{
    /// <summary>
    /// Shows the current goal in the game. When the player's level reaches the goal level, the
    /// reward is presented the configured way and the next goal is loaded.
    /// </summary>
    public class FreeSpinsLevelUpSlotPanelController : OperationControllerBase<GameOperation, FreeSpinsLevelUpSlotPanel>
    {
        private readonly IFreeSpinsLevelUpManager _featureManager;
        private readonly IFreeSpinsLevelUpClientEvents _featureClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ILifetimeScope _lifetimeScope;

        /// <summary>
        /// The goal level whose reward has been presented, so one level-up shows it only once.
        /// </summary>
        private int? _presentedGoalLevel;

        public FreeSpinsLevelUpSlotPanelController(FreeSpinsLevelUpSlotPanel view, GameOperation operation,
            IFreeSpinsLevelUpManager featureManager, IFreeSpinsLevelUpClientEvents featureClientEvents,
            IFlowCoordinator flowCoordinator, IUserInfoHolder userInfoHolder, ILifetimeScope lifetimeScope)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _flowCoordinator = flowCoordinator;
            _userInfoHolder = userInfoHolder;
            _lifetimeScope = lifetimeScope;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => View.panelBtnClicked += act, act => View.panelBtnClicked -= act, PanelClicked);
            SetupActionEventHandler(act => _featureManager.StateChanged += act, act => _featureManager.StateChanged -= act, SetupData);
            SetupEventHandler(act => _userInfoHolder.UserChanged += act, act => _userInfoHolder.UserChanged -= act, UserChanged);

            SetupData();
        }

        private void SetupData()
        {
            var model = _featureManager.GetModel();
            // The indicator stays hidden while there is no goal.
            View.Hidden = model == null;
            if (model == null)
                return;

            View.FS_count.Text = model.FreeSpinsCount.ToString(CultureInfo.InvariantCulture);
            View.Level_count.Text = model.NextLevel.ToString();
            View.Modes_show_indicator();
        }

        private async Task PanelClicked()
        {
            _featureClientEvents.IndicatorEvent(FreeSpinsLevelUpPanelEventValue.Clicked);
            await _flowCoordinator.ExecuteAction(FreeSpinsLevelUpConstants.Actions.StartPopup).ConfigureAwait(false);
        }

        private async Task UserChanged()
        {
            var model = _featureManager.GetModel();
            var level = _userInfoHolder.User?.Level;
            if (model == null || level == null || level < model.NextLevel || _presentedGoalLevel == model.NextLevel)
                return;

            _presentedGoalLevel = model.NextLevel;
            // The reward is presented with the reached goal's model; the refresh then brings the
            // next goal.
            var showing = (IFreeSpinsLevelUpShowing)_lifetimeScope.Resolve(_featureManager.GetShowingApproachType());
            await showing.Show().ConfigureAwait(false);
            await _featureManager.Refresh().ConfigureAwait(false);
        }
    }
}
