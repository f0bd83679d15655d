/*
 * Lobby icon for Chili Chase that refreshes itself from the service state on every frame before
 * the base update runs. It chooses the empty, mild, medium or hot visual state, fills that state's
 * progress bar and sets the prize, timer and round texts. Pressing the info button reports a click
 * event and starts the info flow.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.ClientEvents;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChiliChaseIcon : PopupsChiliChaseInLobbyChiliChaseViewBase
    {
        private readonly IChiliChaseService _chiliChaseService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IChiliChaseClientEvents _chiliChaseClientEvents;
        
        public ChiliChaseIcon(Node root, IChiliChaseService chiliChaseService, IFlowCoordinator flowCoordinator, IChiliChaseClientEvents chiliChaseClientEvents) : base(root)
        {
            _chiliChaseService = chiliChaseService;
            _flowCoordinator = flowCoordinator;
            _chiliChaseClientEvents = chiliChaseClientEvents;
        }
        
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Data is refreshed before base.Update, so the base update draws this frame's values.
            UpdateChiliChase();
            base.Update(time, transformModel, customModels);
        }
        
        /// <summary>
        /// Each early exit switches to the empty state and leaves the text fields unchanged.
        /// </summary>
        private void UpdateChiliChase()
        {
            if (!_chiliChaseService.Enabled)
            {
                base.ChiliChaseStates_empty_Sync(false);
                return;
            }
            
            var state = _chiliChaseService.State;
            // The null-conditional covers both a missing state and a missing challenge type, so
            // both cases show the empty state.
            if (state?.CurrentChallengeType == null)
            {
                base.ChiliChaseStates_empty_Sync(false);
                return;
            }
            
            // The server type string is compared with the enum's description text. A type that
            // matches neither Mild nor Medium, including an unknown one, falls into the hot
            // branch.
            if (state.CurrentChallengeType == EnumEx.GetDescription(ChiliChallengeType.Mild))
            {
                // SetValues receives 0, the state's progress and 1, the same call pattern used for
                // all three bars.
                base.MildProgress.Numeric.SetValues(0, (float)state.GetProgressPercent(), 1);
                base.ChiliChaseStates_mild_Sync(false);
            }
            else if (state.CurrentChallengeType == EnumEx.GetDescription(ChiliChallengeType.Medium))
            {
                base.MediumProgress.Numeric.SetValues(0, (float)state.GetProgressPercent(), 1);
                base.ChiliChaseStates_medium_Sync(false);
            }
            else
            {
                base.HotProgress.Numeric.SetValues(0, (float)state.GetProgressPercent(), 1);
                base.ChiliChaseStates_hot_Sync(false);
            }

            // A missing prize or round number is shown as 0 through GetValueOrDefault.
            PrizeTxt.Text = NumberFormatter.FormatCoinsShort(state.RoundPrize.GetValueOrDefault());
            TimerTxt.Text = TimeUtils.FormatFeatureTimer(_chiliChaseService.TimeToEnd);
            RoundNumberTxt.Text = NumberFormatter.Format(state.RoundNumber.GetValueOrDefault());
        }

        protected override void OnInfoBtnClicked() 
        { 
            base.OnInfoBtnClicked();
            
            _chiliChaseClientEvents.LobbyIconClick();
            // The flow and its single action both carry the name "chili_chase_info".
            _flowCoordinator.StartFlow(new FlowDescription("chili_chase_info", new[] { new FlowActionDescription("chili_chase_info") }));
        }
    }
}
