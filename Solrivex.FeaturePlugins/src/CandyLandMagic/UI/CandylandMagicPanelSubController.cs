/*
 * Drives a feature's panel node. It shows a currency count and the feature timer, switches the
 * indicator between a regular look and a challenge look on a timed cycle, and shows tooltips for
 * the first unrewarded chip challenge. OnInitialize builds an end tooltip attached to the scene
 * root, subscribes to the panel button and the manager's ProgressUpdate, and hooks Panel.OnUpdate,
 * which OnStop unhooks. Each update runs ProcessTimerEnd, which hides the panel once feature time
 * runs out, then TryToShowChallengeTooltips. UpdateProgress shows the panel again while time
 * remains, and the manager's ChipChallengeShownLastTime times the indicator cycle.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.FeaturePlugins.CandyLandMagic.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api.CandyLandMagic.Dto;
using Pulse.Scene;
using static Solrivex.Common.Util.NumberFormatter;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    public class CandylandMagicPanelSubController : OperationControllerBase<IOperation, Node>
    {
        private readonly ICandylandMagicManager _featureManager;
        private readonly ICandylandMagicClientEvents _featureClientEvents;
        private readonly IAppState _appState;
        private readonly IViewFactory _viewFactory;
        private readonly IClientProperties _clientProperties;
        private readonly IFlowCoordinator _flowCoordinator;
        private bool _tooltipShown;
        /// <summary>
        /// Set while one run of TryToShowChallengeTooltips is in progress. Updates keep firing
        /// while that run awaits delays, so this stops overlapping runs.
        /// </summary>
        private bool _challengeTooltipShown;

        private CandylandMagic_panelTooltipEndViewBase _tooltip;

        private string CandylandMagicEndingTooltipShown = "CandylandMagicEndingTooltipShownV1";

        /// <summary>
        /// Starts as an empty delegate, so Clicked can invoke it with no subscribers without a null
        /// check.
        /// </summary>
        public event Action FeatureClosed = () => { };

        public CandylandMagicPanelSubController(
            Node view, IOperation operation, ICandylandMagicManager featureManager,
            ICandylandMagicClientEvents featureClientEvents,
            IAppState appState,
            IViewFactory viewFactory,
            IClientProperties clientProperties,
            IFlowCoordinator flowCoordinator) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _appState = appState;
            _viewFactory = viewFactory;
            _clientProperties = clientProperties;
            _flowCoordinator = flowCoordinator;
        }

        /// <summary>
        /// A direct cast, so a view that does not implement ICandylandMagicPanel throws
        /// InvalidCastException here.
        /// </summary>
        public ICandylandMagicPanel Panel => (ICandylandMagicPanel)View;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Built before the update handler is attached, so the end-challenge tooltip code
            // always finds it set.
            _tooltip = CreateTooltip();

            SetupEventHandler(act => Panel.panelBtnClicked += act, act => Panel.panelBtnClicked -= act, Clicked);
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, UpdateProgress);

            // Attached directly rather than through the setup helpers, so OnStop must detach it by
            // hand.
            Panel.OnUpdate += OnUpdate;

            var snapshot = _featureManager.State;
            var currencyAmount = _featureManager.GetSnowflakesCount(snapshot);
            Panel.CurrencyAmount.Text = FormatCoinsShort2RoundDown(currencyAmount, 1000);
        }

        private CandylandMagic_panelTooltipEndViewBase CreateTooltip()
        {
            var tooltip = _viewFactory.CreateView<CandylandMagic_panelTooltipEndViewBase>();
            tooltip.Initialize();
            // The largest possible draw order, meant to keep the tooltip above the panel's
            // siblings.
            tooltip.DrawOrder = int.MaxValue;

            // The root is found right away, but adding the child is passed to View.Marshal.
            var root = GetRootNode(View);
            View.Marshal( () =>
            {
                root?.AddChild(tooltip);
            });
            return tooltip;
        }

        /// <summary>
        /// Walks up the Parent chain recursively and returns the topmost ancestor, or the node
        /// itself when it has no parent.
        /// </summary>
        private BaseNode GetRootNode(BaseNode node)
        {
            if (node.Parent == null)
            {
                return node;
            }

            return GetRootNode(node.Parent);
        }

        private async Task Clicked()
        {
            _featureClientEvents.IndicatorEvent(CandylandMagicPanelEventValue.Clicked);

            // ConfigureAwait(false) means FeatureClosed may be raised off the calling context,
            // after the popup flow finishes.
            await _flowCoordinator
                    .ExecuteFlow(new FlowDescription("candyland_magic.popup", new[] { new FlowActionDescription("candyland_magic.popup") }))
                    .ConfigureAwait(false);

            FeatureClosed();
        }

        protected override void OnStop()
        {
            base.OnStop();
            Panel.OnUpdate -= OnUpdate;
        }

        private void OnUpdate()
        {
            ProcessTimerEnd();
            TryToShowChallengeTooltips();
        }

        private void ProcessTimerEnd()
        {
            // A hidden panel skips all timer and indicator work; only UpdateProgress makes it
            // visible again.
            if (View.Hidden)
            {
                return;
            }

            var timeToEnd = _featureManager.TimeToEnd;
 
            if (_featureManager.ShowTimer)
            {
                Panel.TimerTxt.Text = TimeUtils.FormatFeatureTimer(timeToEnd, nameof(CandylandMagic));
            }
            else
            {
                Panel.TimerBGStates.SendEventIfNeeded("timer_static_hide");
            }

            if (timeToEnd.TotalMilliseconds <= 0)
            {
                // Both the panel and View.Hidden are updated, so the early return above takes
                // effect on later updates.
                Panel.Hide();
                View.Hidden = true;
            }
            
            // Still runs on the update that hides the panel, and runs when no timer is shown.
            TryToSwitchIndicator();
        }
        
        private void TryToSwitchIndicator()
        {
            var challenge = GetActiveChallenge();

            if (challenge == null)
            {
                ShowRegular();
                return;
            }
            
            var timeToEnd = _featureManager.GetChipChallengeTimeToEnd(challenge);
            // Default 10 seconds: how long the regular look stays up between challenge showings.
            var regularDurationInSeconds = _clientProperties.Get("candyland_magic.indicator.regularDurationInSeconds", 10);

            // ShowChallenge stores now plus the challenge duration (default 5). Example: a call at
            // t=0 stores t+5. Until t+5 neither branch fires and the challenge look stays. From
            // t+5 to t+15 the second branch shows the regular look. After t+15 the first branch
            // shows the challenge again and stores t+20.
            if (_featureManager.ChipChallengeShownLastTime.AddSeconds(regularDurationInSeconds) < DateTime.Now)
            {
                ShowChallenge();
            }
            else if (_featureManager.ChipChallengeShownLastTime < DateTime.Now)
            {
                ShowRegular();
            }

            // The reward and challenge timer are refreshed on every call, whichever look is
            // current.
            var reward = GetChallengeReward(challenge);
            Panel.ChallengeAmount.Text = FormatCoinsShort2RoundDown(reward, 10000);
           
            
            Panel.TimerChallengeTxt.Text = TimeUtils.FormatFeatureTimer(timeToEnd, nameof(CandylandMagic));
        }

        /// <summary>
        /// ChallengeEnd is treated as a 1-based step number and turned into an index into the map's
        /// Steps. Example: ChallengeEnd 5, a step reward of 200 and a multiplier of 3 read Steps[4]
        /// and give 600. A missing MapIndex reads map 0, and a missing multiplier gives 0.
        /// </summary>
        private double GetChallengeReward(CashInVegasChipChallengeDTO challenge)
        {
            var index = challenge.MapIndex.GetValueOrDefault();
            var step = (double)challenge.ChallengeEnd.GetValueOrDefault();
            var stepReal = (int)step - 1;
            var state = _featureManager.State;
            var map = state.Maps[index];
            var stepReward = map.Steps[stepReal];
            var stepRewardValue = stepReward.GetRewardValue();
            var multiplier = (double)challenge.ChallengeMultiplier.GetValueOrDefault();
            var reward = stepRewardValue * multiplier;
            return reward;
        }
        
        private void ShowRegular()
        {
            // The regular state or its transition is already active, so repeated per-update calls
            // send nothing.
            if(Panel.PanelStates.StateIn("regular", "challenge_regular", "regular_anim", "regular_static"))
            {
                return;
            }
            
            Panel.PanelStates.SendEventIfNeeded("challenge_regular");
        }

        private void ShowChallenge()
        {
            var regularDurationInSeconds = _clientProperties.Get("candyland_magic.indicator.challengeDurationInSeconds", 5);
            // The next switch time is stamped even when the challenge state is already showing, so
            // each call pushes the cycle forward.
            _featureManager.ChipChallengeShownLastTime = DateTime.Now.AddSeconds(regularDurationInSeconds);
            
            if(Panel.PanelStates.StateIn("challenge", "regular_challenge", "challenge_anim", "challenge_static"))
            {
                return;
            }
            
            Panel.PanelStates.SendEventIfNeeded("regular_challenge");
        }

        /// <summary>
        /// async void because OnUpdate cannot await it. Exceptions raised after an await never
        /// reach OnUpdate.
        /// </summary>
        private async void TryToShowChallengeTooltips()
        {
            if (_featureManager.IsFeatureOpened)
                return; 

            if (_challengeTooltipShown)
            {
                return;
            }

            // Set before the first await. The finally clears it, so every 4-second tooltip delay
            // keeps later updates from starting another run.
            _challengeTooltipShown = true;

            try
            {
                var state = _featureManager.State;
                // Picks the first unrewarded challenge even if expired, unlike GetActiveChallenge,
                // so the end tooltip can still be shown.
                var challenge = state?.ChipChallenges?.FirstOrDefault((p) => (p.Rewarded.GetValueOrDefault() == false));

                if (challenge == null)
                {
                    return;
                }

                // NOTE: end challenge
                await TryToShowEndChallengeTooltip(challenge);

                var timeToEnd = _featureManager.GetChipChallengeTimeToEnd(challenge);

                // An expired challenge stops after the end tooltip; the warnings apply only while
                // time remains.
                if (timeToEnd <= TimeSpan.Zero)
                {
                    return;
                }

                // The first warning is checked before the second. With the defaults of 900 and 60
                // seconds, both thresholds are passed once under a minute remains.
                await TryToShowFirstWarningChallengeTooltip(challenge);
                
                await TryToShowSecondWarningChallengeTooltip(challenge);
            }
            finally
            {
                _challengeTooltipShown = false;
            }
        }

        private async Task TryToShowEndChallengeTooltip(CashInVegasChipChallengeDTO challenge)
        {
            var timeToEnd = _featureManager.GetChipChallengeTimeToEnd(challenge);
            // Only an expired challenge gets the end tooltip, and only when the manager reports it
            // has not been shown.
            if (timeToEnd > TimeSpan.Zero)
            {
                return;
            }
            
            if (await _featureManager.ChallengeEndTooltipIsShown(challenge))
            {
                return;
            }

            _tooltip.endTooltip_show_challenge_timer_end();
            _tooltip.tooltip_show_tooltip();
            // Holds the run open so no other challenge tooltip check starts while this one is
            // displayed.
            await Task.Delay(4000);
        }
        
        /// <summary>
        /// Returns true only when it shows the tooltip. That needs an unrewarded challenge with
        /// time left, an active machine not listed in SlotWithAllFeaturesDisabled, and the manager
        /// reporting the tooltip as not yet shown.
        /// </summary>
        public async Task<bool> TryToShowKeepTrackTooltip()
        {
            var snapshot = _featureManager.State;
            var challenge = snapshot?.ChipChallenges?.FirstOrDefault(p => p.Rewarded.GetValueOrDefault() == false && _featureManager.GetChipChallengeTimeToEnd(p).TotalSeconds > 0);

            if (challenge == null)
            {
                return false;
            }
            
            if (_appState.ActiveMachine == null || SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id))
                return false;
            
            if (await _featureManager.ChallengeKeepTrackTooltipIsShown(challenge))
            {
                return false;
            }

            Panel.tooltip_show_game_keepTrackTooltip();
            return true;
        }

        private async Task TryToShowFirstWarningChallengeTooltip(CashInVegasChipChallengeDTO challenge)
        {
            var timeToEnd = _featureManager.GetChipChallengeTimeToEnd(challenge);
            var showFirstWarningTooltipInSeconds = _clientProperties.Get("candyland_magic.firstWarningTooltipChallengeBeforeEnd", 900);
            
            // Shows only once remaining time drops below the threshold; a value exactly equal does
            // not count.
            if (timeToEnd.TotalSeconds >= showFirstWarningTooltipInSeconds)
            {
                return;
            }

            if (await _featureManager.ChallengeFirstWarningTooltipIsShown(challenge))
            {
                return;
            }

            // Converts the threshold to whole minutes for the label. The default 900 seconds shows
            // 15, and 150 seconds would show 2.
            var minutes = System.Math.Floor((decimal)(showFirstWarningTooltipInSeconds / 60));
            Panel.MinsTExt.Text = minutes.ToString(CultureInfo.InvariantCulture);
            Panel.tooltip_show_game_lastMinsTooltip();
            
            await Task.Delay(4000);
        }

        private async Task TryToShowSecondWarningChallengeTooltip(CashInVegasChipChallengeDTO challenge)
        {
            var timeToEnd = _featureManager.GetChipChallengeTimeToEnd(challenge);
            // Default 60 seconds, compared in the same way as the first warning.
            var showSecondWarningTooltipInSeconds = _clientProperties.Get("candyland_magic.secondWarningTooltipChallengeBeforeEnd", 60);

            if (timeToEnd.TotalSeconds >= showSecondWarningTooltipInSeconds)
            {
                return;
            }
            
            if (await _featureManager.ChallengeSecondWarningTooltipIsShown(challenge))
            {
                return;
            }

            await Task.Delay(4000);
        }

        private CashInVegasChipChallengeDTO GetActiveChallenge()
        {
            var challenges = _featureManager.State?.ChipChallenges;
            
            if (challenges == null || challenges.Count == 0)
            {
                return null;
            }
            
            // Active means unrewarded with time still left, unlike the tooltip path, which also
            // accepts expired challenges.
            var challenge = challenges.FirstOrDefault((p) => (p.Rewarded.GetValueOrDefault() == false && _featureManager.GetChipChallengeTimeToEnd(p).TotalMilliseconds > 0));
            return challenge;
        }
        
        /// <summary>
        /// Runs on the manager's ProgressUpdate. It refreshes the count and shows a panel that
        /// ProcessTimerEnd hid, but only while feature time remains.
        /// </summary>
        private void UpdateProgress()
        {
            var snapshot = _featureManager.State;
            var currencyAmount = _featureManager.GetSnowflakesCount(snapshot);
            Panel.CurrencyAmount.Text = FormatCoinsShort2RoundDown(currencyAmount, 1000);

            if (View.Hidden && _featureManager.TimeToEnd.TotalMilliseconds > 0)
            {
                Panel.Show();
                View.Hidden = false;
            }
        }
    }
}
