/*
 * Builds the action that stops Game141's reels one at a time, adding an anticipation speed-up
 * before a reel when enough matching icons sit on the reels stopped before it. Build walks the
 * reels in order: a fixed delay separates reels, the anticipation check may add an acceleration
 * and a wait, then the reel's Stop action and an optional anticipation animation follow. After the
 * last reel it waits for the slot to report stopped and silences anticipator sounds. The frozen
 * wild provider supplies frozen positions, keyed as reel + row * ReelCount, and the sound flag
 * read at the start of each build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    public class Game141StopSlotAction : StopWithAnticipationAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        /// <summary>
        /// Stop symbols indexed by reel; Build reads one list for each reel index below ReelCount,
        /// so it needs at least that many entries.
        /// </summary>
        private List<List<int>> _winTapes;
        private readonly bool _useSounds;
        private IAnticipationConfig _anticipationConfig;
        private int _spinStopDelay;
        private readonly IReelSoundModel _reelSounds;
        protected Game141MultiSceneFrozenWildAnimationProvider _frozenProvider;
        protected IReelSoundModel _reelSoundModel;
        /// <summary>
        /// Per-build sound flag, reloaded from the frozen provider at the start of Build and set
        /// once the first qualifying anticipation has added its sound stop.
        /// </summary>
        private bool _useSound;
        protected ISpinConfig _spinConfig;

        public Game141StopSlotAction(ServiceContainer container, ReelEngine.GameComponents.ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately) : base(container, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _frozenProvider = container.GetService<Game141MultiSceneFrozenWildAnimationProvider>();
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = engine;
            _winTapes = winTapes;
            _useSounds = useSounds;
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _spinConfig = container.GetService<IGameConfigProvider>().GameConfig.RegularSpinConfig;
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel as ReelEngine.DefaultGame.GameComponents.ReelSoundModel;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            var reels = (ReelEngine.GameComponents.ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            var iconEnumerator = reels.IconsEnumerator as LongStoppingIconEnumerator;
            if (iconEnumerator != null && StateMachineHooks<Game141StopSlotAction>.FirstFor(_gameStateMachine, iconEnumerator))
            {
                // The icon enumerator must know whether the reels are stopping. The flag is set
                // when Stopping is entered and cleared when a new spin accelerates; the handlers
                // are added once per state machine and enumerator.
                _gameStateMachine.Stopping.Entered += () => { iconEnumerator.IsStopping = true; };
                _gameStateMachine.Accelerate.Entered += () => iconEnumerator.IsStopping = false;
            }
        }

        /// <summary>
        /// Wait added after a reel is sped up for anticipation: 1500 for reels 0 to 4 and 0 for any
        /// other index. Reel 3 also gets 0 when view reels 0 and 2 both contain icon id 1, and a 0
        /// here also keeps Build from adding the sound stop for that reel.
        /// </summary>
        private int GetReelDelay(int reel)
        {
            if(reel == 0) return 1500; else
            if(reel == 1) return 1500; else
            if(reel == 2) return 1500; else
            if(reel == 3) {
                if(_gameStateMachine.CurrentResponse.ViewReels[0].Contains(1) &&
                   _gameStateMachine.CurrentResponse.ViewReels[2].Contains(1))
                   return 0;
                return 1500;}
            if(reel == 4) return 1500;
            return 0;
        }

        protected override AbstractAction Build()
        {
            List<AbstractAction> actionList = new List<AbstractAction>();
            // Read on each build, so every stop sequence starts from the frozen provider's current
            // setting.
            _useSound = _frozenProvider.isSoundEnabled();
            for (var i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                // The stop delay goes between reels, never before the first, e.g. 5 reels with a
                // delay of 200 add four waits.
                if (i > 0)
                {
                    actionList.Add(new EmptyIntervalAction(_spinStopDelay));
                }
                var counter = 0;
                var frozenWildCounter = 0;
                // The anticipation check is skipped for fake responses and when there is no
                // response or no view reels; such spins just stop each reel in turn.
                if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.ViewReels != null && !_gameStateMachine.CurrentResponse.IsFakeResponse)
                {
                    // The counter starts at the total number of frozen positions, including frozen
                    // cells on later reels.
                    if (_frozenProvider.GetFrozenPositions().Count() != 0)
                        counter = _frozenProvider.GetFrozenPositions().Count();
                    // Only reels before the current one are scanned. Ids 21, 31, 22 and 32 count
                    // unless their cell is frozen, where a cell key is reel + row * ReelCount,
                    // e.g. reel 1 row 2 with 5 reels is 11.
                    for (int reel = 0; reel < i; reel++)
                    {
                        for (int ic = 0; ic < _gameStateMachine.CurrentResponse.ViewReels[reel].Count(); ic++)
                            if (_gameStateMachine.CurrentResponse.ViewReels[reel][ic] == 21 ||
                                _gameStateMachine.CurrentResponse.ViewReels[reel][ic] == 31 ||
                                _gameStateMachine.CurrentResponse.ViewReels[reel][ic] == 22 ||
                                _gameStateMachine.CurrentResponse.ViewReels[reel][ic] == 32)
                                if (!_frozenProvider.GetFrozenPositions().ContainsKey((int)(reel + ic * _reelsEngine.ReelConfig.ReelCount)))
                                    counter++;
                    }

                    // Counts frozen positions on the current reel i, using the same cell key.
                    for (int ic = 0; ic < _gameStateMachine.CurrentResponse.ViewReels[ic].Count(); ic++)
                    {
                        if (_frozenProvider.GetFrozenPositions().ContainsKey((int)(i + ic * _reelsEngine.ReelConfig.ReelCount)))
                            frozenWildCounter++;
                    }

                    // Anticipation needs more than 3 counted icons, fewer than 3 frozen cells on
                    // this reel and a total under 9: counter 4 with 1 frozen gives 5, so reel i is
                    // sped up, while counter 4 with 3 frozen does not qualify.
                    if (counter > 3 && frozenWildCounter < 3 && counter + frozenWildCounter < 9)
                    {
                        // With a non-zero reel delay and the flag not yet set, one action stops
                        // anticipator sound 25 on reel 0 and the flag is set, so this is added at
                        // most once per build.
                        if (GetReelDelay(i) != 0)
                        {
                            if (!_useSound)
                            {
                                _useSound = true;
                                actionList.Add(new FuncIntervalAction(() =>
                                {
                                    _reelSounds.AnticipatorSound(25, 0).Stop();
                                    _reelSounds.AnticipatorSound(25, 0).Stop("start");
                                }));
                            }
                        }
                        // A for loop variable is shared by every closure created in the loop, so
                        // the reel index is copied before the lambda captures it.
                        var currReel = i;
                        // The reel goes from the regular spin speed to the anticipated speed over
                        // AcceleratedDuration, both multiplied by this reel's direction, and the
                        // wait of GetReelDelay(i) comes before its Stop.
                        actionList.Add(new FuncIntervalAction(() =>
                            _reelsEngine.AccelerateReel(currReel, new Pulse.Vector2D(0, _spinConfig.SpinSpeed * _spinConfig.Directions[currReel]),
                                    new Pulse.Vector2D(0, _anticipationConfig.AccelerateAnticipatedSpinSpeed * _spinConfig.Directions[currReel]),
                                    _anticipationConfig.AcceleratedDuration)));
                        actionList.Add(new EmptyIntervalAction(GetReelDelay(i)));
                    }
                    else
                    {
                        // When the first id set does not qualify, the counts are rebuilt for ids
                        // 20, 30, 22 and 32 with the same thresholds; this time the counter starts
                        // at 0 instead of at the frozen position count.
                        counter = 0;
                        frozenWildCounter = 0;
                        for (int reel = 0; reel < i; reel++)
                        {
                            for (int ic = 0; ic < _gameStateMachine.CurrentResponse.ViewReels[reel].Count(); ic++)
                                if (_gameStateMachine.CurrentResponse.ViewReels[reel][ic] == 20 ||
                                    _gameStateMachine.CurrentResponse.ViewReels[reel][ic] == 30 ||
                                    _gameStateMachine.CurrentResponse.ViewReels[reel][ic] == 22 ||
                                    _gameStateMachine.CurrentResponse.ViewReels[reel][ic] == 32)
                                    if (!_frozenProvider.GetFrozenPositions().ContainsKey((int)(reel + ic * _reelsEngine.ReelConfig.ReelCount)))
                                        counter++;
                        }

                        for (int ic = 0; ic < _gameStateMachine.CurrentResponse.ViewReels[ic].Count(); ic++)
                        {
                            if (_frozenProvider.GetFrozenPositions().ContainsKey((int)(i + ic * _reelsEngine.ReelConfig.ReelCount)))
                                frozenWildCounter++;
                        }

                        if (counter > 3 && frozenWildCounter < 3 && counter + frozenWildCounter < 9)
                        {
                            if (GetReelDelay(i) != 0)
                            {
                                if (!_useSound)
                                {
                                    _useSound = true;
                                    actionList.Add(new FuncIntervalAction(() =>
                                    {
                                        _reelSounds.AnticipatorSound(25, 0).Stop();
                                        _reelSounds.AnticipatorSound(25, 0).Stop("start");
                                    }));
                                }
                            }
                            var currReel = i;
                            actionList.Add(new FuncIntervalAction(() =>
                                _reelsEngine.AccelerateReel(currReel, new Pulse.Vector2D(0, _spinConfig.SpinSpeed * _spinConfig.Directions[currReel]),
                                    new Pulse.Vector2D(0, _anticipationConfig.AccelerateAnticipatedSpinSpeed * _spinConfig.Directions[currReel]),
                                    _anticipationConfig.AcceleratedDuration)));
                            actionList.Add(new EmptyIntervalAction(GetReelDelay(i)));
                        }
                    }
                }
                    
                // Every reel gets its Stop action whether or not it was sped up, followed by its
                // anticipation animation when that provider was found in the container.
                actionList.Add(Stop(i, _winTapes[i]));
                if (_anticipationAnimationProvider != null) actionList.Add(_anticipationAnimationProvider.AnticipationAction(i));
            }
            // The ConditionAction holds the sequence until the engine reports the slot stopped, so
            // the sound cleanup after it runs only once the reels have settled.
            actionList.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            actionList.Add(new FuncIntervalAction(() =>
            {
                _reelSounds.AnticipatorSound(25, 0).Stop();
            }));
            // With sounds enabled, the anticipator sound for each configured anticipation icon is
            // stopped on each of its reels; AnticipationIcons and AnticipationReels are paired by
            // index.
            if (_useSounds)
            {
                actionList.Add(new FuncIntervalAction(() =>
                {
                    for (var i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        var anticipationIcon = _anticipationConfig.AnticipationIcons[i];
                        foreach (var anticipationReel in _anticipationConfig.AnticipationReels[i])
                        {
                            _reelSounds.AnticipatorSound(anticipationIcon, anticipationReel).Stop();
                        }
                    }
                }));
            }
            
            return new SequenceAction(actionList);
        }
    }
}
