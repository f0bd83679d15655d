/*
 * Banner view for the free-spins level-up feature. It fills its level-delta and free-spins labels
 * from the feature manager's model and, when its OK button is clicked, reports a banner click and
 * starts a flow. The plugin sets Page after creating the view, and scroll updates compare Page to
 * decide whether an existing view can stay.
 */
using System.Globalization;
using Solrivex.Common.Flows;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.BaseViews;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.ClientEvents;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using JetBrains.Annotations;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI.Banner
{
	// ReSharper disable once ClassNeverInstantiated.Global
	public class FreeSpinsLevelUpIcon : freespins_levelupBannerViewBase, IUpdateableScrollIcon
    {

        private readonly IFreeSpinsLevelUpManager _featureManager;
		private readonly IFlowCoordinator _flowCoordinator;
		private readonly IFreeSpinsLevelUpClientEvents _featureClientEvents;
                
        public FreeSpinsLevelUpIcon([NotNull] Node root, 
			IFreeSpinsLevelUpManager featureManager, 
			IFlowCoordinator flowCoordinator, 
			IFreeSpinsLevelUpClientEvents featureClientEvents)
	        : base(root)
        {
            _featureManager = featureManager;
            _flowCoordinator = flowCoordinator;
			_featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The model is read once, at initialization; nothing in this class refreshes the
            // labels afterwards.
            var model = _featureManager.GetModel();
            SetupData(model);
        }

        private void SetupData(FreeSpinsLevelUpModel model)
        {
            // A null model leaves both labels as the base view set them.
            if (model == null)
            {
                return;
            }

            Level_count.Text = model.LevelDelta.ToString();
            FS_count.Text = model.FreeSpinsCount.ToString(CultureInfo.InvariantCulture);
        }

        public int Page { get; set; }

        /// <summary>
        /// True only for another icon of this same type on the same page; for example, a candidate
        /// with Page 2 matches only if this icon's Page is also 2.
        /// </summary>
        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            return updateCandidate is FreeSpinsLevelUpIcon && ((FreeSpinsLevelUpIcon)updateCandidate).Page == Page;
        }
        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }
        #region Routing
        protected override void OnokBtnClicked()
        {
            base.OnokBtnClicked();

            // The click is reported before the flow starts, so the event is already sent even if
            // starting the flow throws.
            _featureClientEvents.IndicatorEvent(FreeSpinsLevelUpPanelEventValue.BannerClicked);

            _flowCoordinator.StartFlow(
                new FlowDescription(
                    "FreeSpinsLevelUpIcon",
                    new FlowActionDescription("free_spins_level_up.start_last_played_machine_action")
                )
            );
        }
        #endregion
    }
}
