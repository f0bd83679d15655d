/*
 * Drives the Plinko lobby banner icon from IPlinkoService on each Update call. It writes the
 * remaining time into every timerTxt node and shows the ball count. It then picks the marketing or
 * default mode, fills the level indicator and switches the timer between blinking and steady.
 * Clicking the open button reports a banner click, then starts the plinko.popup action through the
 * flow coordinator. The service state is read again in each Update, so the view follows it.
 */
using System.Linq;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
	public class PlinkoIcon: PlinGoInLobbyLobbyBannerViewBase, IUpdateableScrollIcon
	{
	    private readonly IPlinkoClientEvents _plinkoClientEvents;
	    private readonly IFlowCoordinator _flowCoordinator;
        private readonly IPlinkoService _plinkoService;
        private readonly IClientProperties _clientProperties;
	    /// <summary>
	    /// Threshold read lazily on the first Update and kept afterwards, so later changes to the
	    /// client property are not picked up while this icon lives.
	    /// </summary>
	    private int? _flashingTimerMinutes;

	    public PlinkoIcon(Node root, IPlinkoClientEvents plinkoClientEvents, IFlowCoordinator flowCoordinator, IPlinkoService plinkoService, IClientProperties clientProperties) : base(root)
	    {
	        _plinkoClientEvents = plinkoClientEvents;
	        _flowCoordinator = flowCoordinator;
            _plinkoService = plinkoService;
	        _clientProperties = clientProperties;
	    }

	    public int Page { get; set; }

	    protected override void OnopenBtnClicked()
	    {
            // The base handler runs first, and the click is reported before the popup flow starts.
            base.OnopenBtnClicked();

	        _plinkoClientEvents.BannerClicked();

	        _flowCoordinator.StartAction("plinko.popup");
	    }

	    public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
	    {
            base.Update(time, transformModel, customModels);

            var timeToEnd  = _plinkoService.TimeToEnd;

            FindAllById<BitmapTextNode>("timerTxt").DoForEach(
                t => t.Text = TimeUtils.FormatFeatureTimer(timeToEnd));

            // A missing state or progress shows 0 balls.
            LevelCountTxt.Text = NumberFormatter.Format(_plinkoService.State?.Progress?.BallsCount ?? 0);

            var state = _plinkoService.State;
            // With no progress the marketing mode shows. The short-circuit also means IsNewState
            // only ever sees a non-null state with non-null Progress.
            if (state?.Progress == null || IsNewState(state))
            {
                Modes_marketing_Sync();
            }
            else
            {
                Modes_default_Sync();
            }

            var progress = _plinkoService.State?.Progress;
            if (progress != null)
            {
                // Missing progress or goal values count as 0, so the indicator spans 0 to Goal.
                LevelIndicator.Numeric.SetValues(0, (float)(progress.Progress ?? 0), (float)(progress.Goal ?? 0));
            }

	        _flashingTimerMinutes = _flashingTimerMinutes ?? _clientProperties.Get("plinko.flashingTimerMinutes",
	                                    60);

	        // Example: with the default of 60, 45 minutes left gives 45 <= 60, so the timer
	        // blinks; 90 minutes left keeps it steady.
	        var minuts = timeToEnd.TotalMinutes <= _flashingTimerMinutes;

	        TimerStates.SendEvent(minuts ? "timerStates_blink" : "timerStates_default");
	    }

	    /// <summary>
	    /// True only while the campaign is untouched: cycle and round are at most 1 (null counts as
	    /// 0), the campaign has not started, progress is effectively zero and no bucket is
	    /// collected. An empty Buckets list passes the last check.
	    /// </summary>
	    private static bool IsNewState(Network.Api.Plinko.Dto.PlinkoStateDTO state)
	    {
	        return state.CurrentCycle.GetValueOrDefault() <= 1
	               && !state.Progress.CampaignStarted.GetValueOrDefault()
	               && state.CurrentRound.GetValueOrDefault() <= 1
	               && state.Progress.Progress.GetValueOrDefault() < double.Epsilon
	               && state.Buckets.All(b => !b.Collected.GetValueOrDefault());
	    }

	    /// <summary>
	    /// Accepts any PlinkoIcon candidate, whatever its state.
	    /// </summary>
	    public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
	    {
	        return updateCandidate is PlinkoIcon;
	    }

	    public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
	    {
	    }
	}
}
