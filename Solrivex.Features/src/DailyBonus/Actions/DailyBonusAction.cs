/*
 * Flow action registered as daily_bonus. When bonus info exists with exactly 16 roulette
 * parameters, it tracks the time-to-see analytics event and awaits the daily bonus operation to
 * completion. It then switches to the game context, unloads the bonus wheel content and logs how
 * long the unload took. Any exception is logged and swallowed, so the flow continues.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Features.DailyBonus.ClientEvents;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.DailyBonus.UI;
using Solrivex.Common;
using MetroLog;
using Pulse;

namespace Solrivex.Features.DailyBonus.Actions
{
    [FlowAction("daily_bonus")]
    public class DailyBonusAction : IFlowAction
    {
        private readonly Game _game;
        private readonly IBonusHolder _bonusHolder;
        private readonly IAnalyticsService _analytics;
        private readonly IClientProperties _clientProperties;
        private readonly IResourceManager _resourceManager;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(DailyBonusAction));

        public DailyBonusAction(Game game, IBonusHolder bonusHolder, IAnalyticsService analytics, IClientProperties clientProperties, IResourceManager resourceManager)
        {
            _game = game;
            _bonusHolder = bonusHolder;
            _analytics = analytics;
            _clientProperties = clientProperties;
            _resourceManager = resourceManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            await RunDailyBonusIfNeeded(environment).ConfigureAwait(false);
        }

        private async Task RunDailyBonusIfNeeded(IExecutionEnvironment environment)
        {
            try
            {
                // Both checks gate the whole sequence: null info or any count other than 16 means
                // nothing is tracked, run or unloaded.
                if (_bonusHolder.DailyBonusInfo != null && _bonusHolder.DailyBonusInfo.RouletteParams.Count == 16)
                {
					// Elapsed time is the current timestamp minus the game start time, e.g. 12500
					// − 2000 gives 10500.
					_analytics.TrackEvent(new SeeDailyBonusTimeEvent(TrackEventUtil.GetTimeStamp() - TrackEventUtil.StartGameTime, TrackEventUtil.LoginTrigger, TrackEventUtil.LaunchTrigger, DailyBonusConstants.DailyBonus));
                    await environment.Context.StartOperation<DailyBonusOperation>(_bonusHolder.DailyBonusInfo).ConfigureAwait(false);

                    // The ConfigureAwait(false) awaits above may resume off the original context,
                    // so this switch is awaited before the resource manager is touched; unloading
                    // happens only after the operation's task completes.
                    await SwitchContext.To(_game);
                    var stopwatch = Stopwatch.StartNew();
                    _resourceManager.GetContentManager("BonusWheel.zip").UnLoad();
                    stopwatch.Stop();
                    Log.Info("BonusWheel.zip unload "+stopwatch.ElapsedMilliseconds);

                }
            }
            catch (Exception e)
            {
                Log.Error("Exception during daily bonus controller initialization", e);
            }
        }
    }
}
