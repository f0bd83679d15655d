/*
 * Plays tutorial steps after a configured delay. Start arms a timer, and when it fires the
 * StartExecute steps play. Stop disarms the timer and plays StopExecute, but only if the start
 * steps had begun. Init must run before Start, Stop or Restart because it creates the timer, and
 * Deinit detaches the handler. The most recent token passed in controls cancellation of running
 * steps.
 */
namespace MinigameEngine.Components
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Configuration.Elements;
    using Execute;
    using Execute.Executors;
    using Messaging;
    using MetroLog;
    using Pulse;
    using Resources;

    public class TutorialComponent : RoundComponentBase
    {
        #region Public properties

        public TutorialConfiguration Configuration { get; set; }

        public const string TutorialKey = "Tutorial";

        #endregion

        #region Private fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusEngine: TutorialComponent");

        private readonly BonusContext _bonusContext;

        private bool _active;

        private GameTimer _gameTimer;

        private CancellationToken _token;

        #endregion

        public TutorialComponent(BonusContext bonusContext, TutorialConfiguration configuration, List<IResourceEntity> source)
            : base(source, configuration.Name)
        {
            _bonusContext = bonusContext;
            this.Configuration = configuration;
        }

        public override void ProcessMessage(RoundMessage message)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Tutorial Component process message {message.Type}");

            base.ProcessMessage(message);
            message.SetValue(GetComponentKey(TutorialKey), this);
        }

        public override void Init()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Tutorial Component init");

            // The timer is created stopped, so nothing fires until Start.
            _gameTimer = new GameTimer(this.Configuration.Delay, GameTimer.TimerMode.ResetOnComplete);
            _gameTimer.Stop();
            _gameTimer.Elapsed += OnElapsed;
        }

        public override void Deinit()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Tutorial Component deinit");

            _gameTimer.Elapsed -= OnElapsed;
        }

        public void Start(CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Tutorial Component start");
            _token = token;
            _gameTimer.Start();
        }

        public async void Stop(CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Tutorial Component stop");
            _token = token;
            _gameTimer.Stop();

            // Only OnElapsed sets _active, so StopExecute plays only after StartExecute has begun.
            if (_active)
            {
                _active = false;
                await PlayExecute(this.Configuration.StopExecute);
            }
        }

        public void Restart(CancellationToken token)
        {
            _token = token;
            // Stop is async void and not awaited, so Start runs as soon as Stop reaches its first
            // await.
            Stop(token);
            Start(token);
        }

        private async void OnElapsed()
        {
            // Marks the start steps as begun so that a later Stop knows to play the stop steps.
            _active = true;
            await PlayExecute(this.Configuration.StartExecute);
        }

        private async Task PlayExecute(List<IExecuteData> execute)
        {
            try
            {
                foreach (var executor in execute)
                {
                    // Steps run one after another with a context that holds no message. A
                    // cancelled token ends the loop after the current step.
                    await executor.Play(new MessageContext(null, _bonusContext), new ExecuteHelper(this.Source), _token);
                    _token.ThrowIfCancellationRequested();
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation ends the steps with a trace log instead of being propagated.
                Log.Trace("Cancelled");
            }
        }
    }
}
