/*
 * Drives a lobby jackpot panel that shows progressive jackpot values and a shared CRM multiplier
 * badge. On every Update it first lets the jackpot service fill the panel through the
 * IJackpotsView members. It then switches between the CRM and default states, depending on whether
 * the Grand, Major and Minor multipliers match. A click on either info button or on the banner
 * logs a lobby panel event and starts a one-step flow that opens the jackpot popup. The explicit
 * IJackpotsView members only forward to the base-class nodes and state methods of the same names.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.ProgressiveJackpot.ClientEvents;
using Solrivex.Features.ProgressiveJackpot.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.ProgressiveJackpot.UI
{
    public class ProgressiveJackpotIcon : JackpotInLobbyJackpotViewBase, IJackpotsView, IUpdateableScrollIcon
    {
        private readonly IProgressiveJackpotService _progressiveJackpotService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IProgressiveJackpotClientEvents _progressiveJackpotClientEvents;

        public ProgressiveJackpotIcon(Node root, IProgressiveJackpotService progressiveJackpotService,
            IFlowCoordinator flowCoordinator, IProgressiveJackpotClientEvents progressiveJackpotClientEvents,
            IViewFactory viewFactory) : base(root)
        {
            _progressiveJackpotService = progressiveJackpotService;
            _flowCoordinator = flowCoordinator;
            _progressiveJackpotClientEvents = progressiveJackpotClientEvents;
        }

        public bool IsDefault { get; set; }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            // The service receives this icon as an IJackpotsView, and the explicit interface
            // section below is what it reaches through.
            _progressiveJackpotService.SetupJackpots(this);

            double grandMultiplier = _progressiveJackpotService.GetCrmMultiplier(JackpotType.Grand);
            double majorMultiplier = _progressiveJackpotService.GetCrmMultiplier(JackpotType.Major);
            double minorMultiplier = _progressiveJackpotService.GetCrmMultiplier(JackpotType.Minor);

            // The CRM state shows a single multiplier, so it is chosen only when all three tiers
            // share one value that is neither 0 nor 1. In every other case the default state is
            // synced.
            if (AllMultipliersAreSetAndEqual(grandMultiplier, majorMultiplier, minorMultiplier))
            {
                // Grand's value is used for the label because the check above has already made
                // sure Major and Minor equal it.
                JackpotMultiplier.Text = NumberFormatter.Format(grandMultiplier, 2);
                JackpotStates_jackpot_CRM_Sync(false);
            }
            else
            {
                JackpotStates_jackpot_default_Sync(false);
            }
        }

        /// <summary>
        /// Double.Epsilon is the smallest positive double, so these tests amount to exact
        /// comparisons. For example, (2.0, 2.0, 2.0) gives true; (1.0, 1.0, 1.0) fails the second
        /// test; (0, 0, 0) fails the first; (2.0, 2.0, 1.5) fails the last.
        /// </summary>
        private static bool AllMultipliersAreSetAndEqual(double grandMultiplier, double majorMultiplier, double minorMultiplier)
        {
            return Math.Abs(grandMultiplier) > Double.Epsilon
                   && Math.Abs(grandMultiplier - 1.0) > Double.Epsilon
                   && Math.Abs(grandMultiplier - majorMultiplier) <= Double.Epsilon
                   && Math.Abs(grandMultiplier - minorMultiplier) <= Double.Epsilon;
        }

        protected override void OnInfoBtn_1Clicked()
        {
            base.OnInfoBtn_1Clicked();
            // Both info buttons log the same Info value, while only the banner logs Banner.
            _progressiveJackpotClientEvents.LobbyPanelClick(LobbyPanelClickEventValue.Info);
            OpenJackpotPopup();
        }

        protected override void OnInfoBtn_0Clicked()
        {
            base.OnInfoBtn_0Clicked();
            _progressiveJackpotClientEvents.LobbyPanelClick(LobbyPanelClickEventValue.Info);
            OpenJackpotPopup();
        }

        protected override void OnJackpotBtnClicked()
        {
            base.OnJackpotBtnClicked();
            _progressiveJackpotClientEvents.LobbyPanelClick(LobbyPanelClickEventValue.Banner);
            OpenJackpotPopup();
        }

        private void OpenJackpotPopup()
        {
            _flowCoordinator.StartFlow(CreateFlowDescription());
        }

        /// <summary>
        /// Builds a new description on each call. It holds a single action, and the flow and the
        /// action share one name.
        /// </summary>
        private static FlowDescription CreateFlowDescription()
        {
            var open_progressive_jackpot_popup
                = new FlowActionDescription("open_progressive_jackpot_popup");

            var description = new FlowDescription("open_progressive_jackpot_popup", new[] { open_progressive_jackpot_popup });
            return description;
        }

        public int Page { get; set; }

        /// <summary>
        /// Any other ProgressiveJackpotIcon counts as a valid candidate, whatever its state.
        /// </summary>
        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            return updateCandidate is ProgressiveJackpotIcon;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }

        #region IJackpotsView

        /// <summary>
        /// Each explicit member returns the base-class node of the same name, so the service works
        /// on this icon's own labels and boosted nodes.
        /// </summary>
        BitmapTextNode IJackpotsView.MinorValue
        {
            get { return MinorValue; }
        }

        BitmapTextNode IJackpotsView.MajorValue
        {
            get { return MajorValue; }
        }

        BitmapTextNode IJackpotsView.GrandValue
        {
            get { return GrandValue; }
        }

        Node IJackpotsView.MinorBoosted
        {
            get { return MinorBoosted; }
        }

        BitmapTextNode IJackpotsView.MinorBoostedMultiplierText
        {
            get { return MinorBoostedMultiplierText; }
        }

        Node IJackpotsView.MajorBoosted
        {
            get { return MajorBoosted; }
        }

        BitmapTextNode IJackpotsView.MajorBoostedMultiplierText
        {
            get { return MajorBoostedMultiplierText; }
        }

        Node IJackpotsView.GrandBoosted
        {
            get { return GrandBoosted; }
        }

        BitmapTextNode IJackpotsView.GrandBoostedMultiplierText
        {
            get { return GrandBoostedMultiplierText; }
        }

        /// <summary>
        /// The show and hide calls pass the marshal flag straight through to the base-class state
        /// methods.
        /// </summary>
        void IJackpotsView.MinorBoosted_show_multiplier_Sync(bool marshal)
        {
            MinorBoosted_show_multiplier_Sync(marshal);
        }

        void IJackpotsView.MinorBoosted_hide_multiplier_Sync(bool marshal)
        {
            MinorBoosted_hide_multiplier_Sync(marshal);
        }

        void IJackpotsView.MajorBoosted_show_multiplier_Sync(bool marshal)
        {
            MajorBoosted_show_multiplier_Sync(marshal);
        }

        void IJackpotsView.MajorBoosted_hide_multiplier_Sync(bool marshal)
        {
            MajorBoosted_hide_multiplier_Sync(marshal);
        }

        void IJackpotsView.GrandBoosted_show_multiplier_Sync(bool marshal)
        {
            GrandBoosted_show_multiplier_Sync(marshal);
        }

        void IJackpotsView.GrandBoosted_hide_multiplier_Sync(bool marshal)
        {
            GrandBoosted_hide_multiplier_Sync(marshal);
        }

        #endregion
    }
}
