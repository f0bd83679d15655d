/*
 * Builds and runs the action that stops Game180 reels cell by cell. Game180StopSlotActionProvider
 * reads ViewReels, WinLines and WinPositions from the current response and hands them, with
 * container services, to Game180StopSlotAction. StopReel sequences one StopEntity per line. Each
 * StopEntity decides the pause after its cell, registers one-shot engine handlers for anticipation
 * and the stop sound, and returns an action that sets the cell's target icon and stops it. The
 * near-miss provider, reached through Game180ReelEngine, shortens pauses and suppresses the stop
 * sound at its cell.
 */
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.SlotActions
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    using System.Collections.Generic;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;

    public class Game180StopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        /// <summary>
        /// The game engine service is cast directly to ReelsEngine, so any other engine type throws
        /// here.
        /// </summary>
        public Game180StopSlotActionProvider(
            ServiceContainer container,
            bool useSounds = true,
            bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;

        }

        /// <summary>
        /// The spin mode is ignored: every mode uses the regular spin stop delay, and the response
        /// lists are read from the state machine at the time of the call.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game180StopSlotAction(
                _container,
                _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel, 
                _useSounds, 
                _stopReelsSoundImmediately);
        }
    }

    public class Game180StopSlotAction : Game94StopSlotAction
    {
        private readonly Game180Constants _game180Constants;
        private Game180AnticipationComponent _anticipationComponent;
        private readonly Game180ReelController _reelController;

        public Game180StopSlotAction(
            ServiceContainer container, 
            ReelsEngine reelsEngine, 
            List<List<int>> winTapes,
            List<Line> winLines,
            IList<ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately) 
            : base(container, reelsEngine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _game180Constants =
                container.GetService<Game180Constants>();
            _reelController = container.GetService<Game180ReelController>();
            _anticipationComponent = container.GetService<Game180AnticipationComponent>();
        }

        /// <summary>
        /// Looks one cell ahead in reel-major order. With LineCount 3, cell (1, 2) checks (2, 0)
        /// and cell (1, 0) checks (1, 1). Any engine other than Game180ReelEngine yields false.
        /// </summary>
        private bool IsNextNearMiss(int reel, int line)
        {
            if (!(_engine is EngineComponents.Game180ReelEngine gameEngine))
            {
                return false;
            }

            var isLastLine = line == _engine.ReelConfig.LineCount - 1;
            var nextReel = isLastLine ? reel + 1 : reel;
            var nextLine = isLastLine ? 0 : line + 1;

            return gameEngine.NearMissProvider.IsNearMissPosition(nextReel, nextLine);
        }

        private bool IsNearMiss(int reel, int line)
        {
            if (!(_engine is EngineComponents.Game180ReelEngine gameEngine))
            {
                return false;
            }

            return gameEngine.NearMissProvider.IsNearMissPosition(reel, line);
        }

        /// <summary>
        /// Handlers are subscribed when the action is built, not when it runs, and each one removes
        /// itself once the engine reports its own cell.
        /// </summary>
        protected override AbstractIntervalAction StopEntity(int reel, int line, List<int> winTapes)
        {
            var reelCopy = reel;
            var lineCopy = line;
            
            // -1 means there is no anticipation this spin.
            var lastPositionWithAnticipation = _anticipationComponent.GetFirstPositionWithAnticipation();
            var isAnticipationReel = lastPositionWithAnticipation != -1;

            var isAnticipationNow = false;
            var additionalAnticipationDelay = 0;
            var isFirstAnticipationPosition = false;

            var isReelHasVisibleSpinner = _reelController.IsReelVisible(reel);

            if (isAnticipationReel && isReelHasVisibleSpinner)
            {
                var reelWithAnticipation = _engine.GetReelByPosition(lastPositionWithAnticipation);
                var lineWithAnticipation = _engine.GetLineByPosition(lastPositionWithAnticipation);
                
                isAnticipationNow = (reel > reelWithAnticipation ||
                                    (reel == reelWithAnticipation &&
                                     line >= lineWithAnticipation)) &&
                                    reel <= _anticipationComponent.LastReelWithAnticipation;

                if (isAnticipationNow)
                {
                    // The extra delay is looked up by the reel where anticipation starts, not by
                    // the reel being stopped.
                    additionalAnticipationDelay = _game180Constants.AdditionalAnticipationDelay[reelWithAnticipation];
                }

                isFirstAnticipationPosition = reel == reelWithAnticipation && line == lineWithAnticipation;
            }

            var isLastLine = line == _engine.ReelConfig.LineCount - 1;
            var isLastReel = reel == _engine.ReelConfig.ReelCount - 1;
            var isLastReelLastLine = isLastLine && isLastReel;
            // No pause after the very last cell, on a reel without a visible spinner, or before a
            // near-miss cell; otherwise the pause is SingleIconStopDelay plus any anticipation
            // delay.
            var stopDelay = isLastReelLastLine || !isReelHasVisibleSpinner || IsNextNearMiss(reel, line) ?
                 0 :
                _game180Constants.SingleIconStopDelay + additionalAnticipationDelay;

            // The first anticipation cell starts the anticipation when the engine reports a
            // direction change for it; later anticipation cells stop it once they have stopped.
            if (isFirstAnticipationPosition)
            {
                System.Action<int, int> stopPositionHandler = null;
                stopPositionHandler = (stoppedReel, stoppedLine) =>
                {
                    if (reelCopy == stoppedReel && lineCopy == stoppedLine)
                    {
                        _anticipationComponent.PlayAnticipation(stoppedReel, stoppedLine);
                        _engine.EntityDirectionChanged -= stopPositionHandler;
                    }
                };

                _engine.EntityDirectionChanged += stopPositionHandler;
            }
            else if (isAnticipationNow)
            {
                System.Action<int, int> stopPositionHandler = null;
                stopPositionHandler = (stoppedReel, stoppedLine) =>
                {
                    if (reelCopy == stoppedReel && lineCopy == stoppedLine)
                    {
                        _anticipationComponent.StopAnticipation(stoppedReel, stoppedLine);
                        _engine.EntityStoped -= stopPositionHandler;
                    }
                };
                
                _engine.EntityStoped += stopPositionHandler;
            }

            // The near-miss cell is skipped here because the near-miss provider plays the same
            // sound after its animation.
            if (isReelHasVisibleSpinner && !IsNearMiss(reel, line))
            {
                System.Action<int, int> soundAction = null;
                soundAction = (stoppedReel, stoppedLine) =>
                {
                    if (reelCopy == stoppedReel && lineCopy == stoppedLine)
                    {
                        _reelSounds.GetSoundInstance("icon_stop").Play("play");
                        _engine.EntityStoped -= soundAction;
                    }
                };
                _engine.EntityStoped += soundAction;

            }
            return new SequenceIntervalAction(
                new FuncIntervalAction(() =>
                {
                    // winTapes holds this reel's target ids by line; the win index is set before
                    // the stop so the cell lands on that id.
                    _engine.IconsEnumerator.SetWinIndex(reel, line, winTapes[line]);
                    _engine.StopEntity(reel, line);
                }, true),
                new EmptyIntervalAction(stopDelay));
        }

        /// <summary>
        /// Cells stop in line order, each followed by its own delay.
        /// </summary>
        protected override AbstractIntervalAction StopReel(int reel, List<int> winTapes)
        {
            var actions = new List<AbstractIntervalAction>();

            for (int i = 0; i < _engine.ReelConfig.LineCount; i++)
            {
                actions.Add(StopEntity(reel, i, winTapes)); 
            }

            return new SequenceIntervalAction(actions);
        }
    }
}
