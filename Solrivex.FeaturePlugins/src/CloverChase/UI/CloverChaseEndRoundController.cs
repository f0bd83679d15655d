/*
 * Drives the end-of-round reward popup. Setup must receive the round reward before OnInitialize,
 * which reads _reward to choose the round animation state and fill the round and reward texts on
 * the game's context. OnStart resolves a popup skip timer with the view and the service's
 * auto-close duration. Both the timer expiring and the spin button lead to CollectClicked, which
 * completes the operation once. OnStop unsubscribes from the timer and disposes it.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Features.SkipAutoSpins;
using Solrivex.Network.Api.LuckyCloverChase.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseEndRoundController : OperationControllerBase<CloverChaseEndRoundOperation,
        CloverChaseEndRoundView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ICloverChaseClientEvents _cloverChaseClientEvents;
        private readonly ICloverChaseService _cloverChaseService;
        private LuckyCloverChaseRoundRewardResponse _reward;
        private readonly ILifetimeScope _lifetimeScope;
        private IPopupSkipTimer _popupSkipTimer;
        /// <summary>
        /// Set by the first collect, so a click and the timer firing cannot both report Collected
        /// or complete twice.
        /// </summary>
        private bool _collectClicked;

        public CloverChaseEndRoundController(CloverChaseEndRoundView view, CloverChaseEndRoundOperation operation,
            IBalanceUpdater balanceUpdater, ICloverChaseClientEvents cloverChaseClientEvents,
            ICloverChaseService cloverChaseService, ILifetimeScope lifetimeScope) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _cloverChaseClientEvents = cloverChaseClientEvents;
            _cloverChaseService = cloverChaseService;
            _lifetimeScope = lifetimeScope;
        }

        protected override void OnInitialize()
        {
            _cloverChaseClientEvents.RewardRound(CloverRewardValue.Displayed);
            base.OnInitialize();
            SetupEventHandler(act => View.spinBtnClicked += act, act => View.spinBtnClicked -= act, CollectClicked);
            ContextMarshaller.Marshal(View.Game, (() =>
            {
                // The state name is built from the round number, so round 3 sends "round_3", and a
                // null round number gives "round_".
                View.Round.StateMachine.SendEvent(new ParamEvent<string>("round_" + _reward.RoundNumber));
                View.RoundValue.Text = _reward.RoundNumber.ToString();
                // RewardAmount is indexed from zero while rounds start at 1, so round 3 shows
                // RewardAmount[2].
                if (_reward.RewardAmount != null && _reward.RoundNumber != null)
                    View.FsValue.Text = NumberFormatter.Format(_reward.RewardAmount[_reward.RoundNumber.Value - 1], 2);
            }));
        }

        protected override void OnStart()
        {
            base.OnStart();
            // The positional parameters supply the timer's first two constructor arguments by
            // position: the view, then the auto-close duration.
            _popupSkipTimer = _lifetimeScope.Resolve<IPopupSkipTimer>(new PositionalParameter(0, View),
                new PositionalParameter(1, _cloverChaseService.DurationAppearingPopupBeforeAutoCloseInMs));
            _popupSkipTimer.TimerIsOver += OnTimerIsOver;
        }

        protected override void OnStop()
        {
            base.OnStop();
            // The timer exists only once OnStart has run, so a stop without a start skips the
            // cleanup.
            if (_popupSkipTimer != null)
            {
                _popupSkipTimer.TimerIsOver -= OnTimerIsOver;
                _popupSkipTimer.Dispose();
            }
        }

        private void OnTimerIsOver()
        {
            CollectClicked();
        }

        private async Task CollectClicked()
        {
            if (_collectClicked) return;
            _collectClicked = true;
            _cloverChaseClientEvents.RewardRound(CloverRewardValue.Collected);
            Operation.Complete(VoidType.Value);
        }

        public void Setup(LuckyCloverChaseRoundRewardResponse reward)
        {
            _reward = reward;
        }
    }
}
