/*
 * Builds the sequence that stops the reels on the given result tapes, and plays the closing spin
 * sound when the engine reports the stop. Normally each reel is stopped in order, and each stop is
 * preceded by a spinStopDelay wait. When the response has "syncReels" groups, the reels named in
 * them are held back. Those reels are then stopped together in one ParallelAction, after the other
 * reels and after a wait four times as long. The sequence ends with a wait on IsSlotStoped. Begin
 * subscribes OnSlotStoped to SlotStoped, and the handler unsubscribes itself after picking the
 * stop sound.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace ReelEngine.Actions
{
    public class Game67StopAction : BuildAction
    {
        protected readonly ReelsEngine _engine;
        protected readonly List<List<int>> _winTapes;
        protected readonly List<Line> _winLines;
        protected readonly int _spinStopDelay;
        private readonly bool _useSounds;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly IReelSoundModel _reelSounds;
        protected IList<ReelWinPostion> _winPositions;
        private ISpinResponse _response;
        
        public Game67StopAction(ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately, ISpinResponse response)
        {
            _engine = engine;
            _winTapes = winTapes;
            // A null line list becomes empty, so OnSlotStoped can call Any on it without a null
            // check.
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _response = response;
        }

        protected override AbstractAction Build()
        {
            var stopActions = new List<AbstractAction>();

            // winTapes is indexed by reel number in both branches, so it must hold at least
            // ReelCount entries.
            if (_response.SpecialSymbolGroups != null && _response.SpecialSymbolGroups.Any(x => x.Type == "syncReels"))
            {
                var parrallelActions = new List<AbstractAction>();
                for (var reel = 0; reel < _engine.InternalConfig.ReelCount; reel++)
                {
                    // A reel counts as synced if any "syncReels" group lists its index among that
                    // group's positions.
                    if (_response.SpecialSymbolGroups.Any(x => x.Type == "syncReels" && x.Positions.Any(y => y == reel)))
                    {
                        parrallelActions.Add(Stop(reel, _winTapes[reel]));
                    }
                    else
                    {
                        stopActions.Add(new EmptyIntervalAction(_spinStopDelay));
                        stopActions.Add(Stop(reel, _winTapes[reel]));
                    }
                }
                
                // Example: five reels with reels 3 and 4 synced and a delay of 200 give this
                // order: wait 200, stop 0, wait 200, stop 1, wait 200, stop 2, wait 800, then stop
                // 3 and 4 together. If every reel is synced, only the 800 wait and the grouped
                // stop remain.
                stopActions.Add(new EmptyIntervalAction(_spinStopDelay * 4));
                stopActions.Add(new ParallelAction(parrallelActions)); 
                
            }
            else
            {
                for (var reel = 0; reel < _engine.InternalConfig.ReelCount; reel++)
                {
                    stopActions.Add(new EmptyIntervalAction(_spinStopDelay));
                    stopActions.Add(Stop(reel, _winTapes[reel]));
                }
            }
            
            
            // Keeps the sequence from finishing until the engine reports that the slot has
            // stopped.
            stopActions.Add(new ConditionAction(() => _engine.IsSlotStoped));

            return new SequenceAction(stopActions);
        }

        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // A null win-position list counts as no win; any single win line or win position,
                // or the immediate-stop flag, selects "stop_sound".
                if (_stopReelsSoundImmediately || _winLines.Any() ||
                    (_winPositions != null && _winPositions.Any()))
                {
                    // play any time we are stopping on a win
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    // but only play the fade out if no win -
                    // if you overlap two sounds they get added
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
                
            }
            // The handler unsubscribes whether or not sounds are used, so a finished action does
            // not react to later SlotStoped events.
            _engine.SlotStoped -= OnSlotStoped;
        }

        public override void Begin()
        {
            // The handler is attached before base.Begin runs.
            _engine.SlotStoped += OnSlotStoped;
            base.Begin();
        }

        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            // The tape list is handed to StopReel when the action runs, not when the sequence is
            // built.
            return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes));
        }
    }
}
