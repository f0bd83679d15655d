/*
 * Schedules how the reels stop after a spin and what plays as each one lands: anticipation
 * overlays and sound, scatter and landing-icon animations, and reward animations on star
 * positions. The constructor sorts every reel into a landing, anticipated or regular list from the
 * current spin response and win tapes, and derives per-reel anticipation times. Build turns those
 * lists into cumulative stop delays and four parallel action tracks. The lists and durations are
 * fixed at construction. Only the scene nodes under the slot node and the list of repeating
 * landing animations change later, and both are cleared once the slot has stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game64
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game64StopSlotAction : StopAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private readonly IHierarchicContentManager _conteneManager;
        private readonly IGameResourcesProvider _gameResourceProvider;

        private readonly ReelsSlotGameParams _slotParams;

        private readonly ISoundInstance _anticipationSound;
        private readonly ISoundInstance _anticipationHitSound;
        private readonly ISoundInstance _scatterLandingSound;

        /// <summary>
        /// Animation name played on scatters and landing icons as their reel lands.
        /// </summary>
        private readonly string _landingAnimName = "anticipation";
        /// <summary>
        /// Anticipation times in milliseconds: the first anticipated reel waits 1600, and each
        /// following star reel waits 400 more than the reel listed before it in the anticipated
        /// list.
        /// </summary>
        private readonly int _baseAnticipationDuration = 1600;
        private readonly int _anticipationDurationStep = 400;
        /// <summary>
        /// Type of the special symbol groups whose previous positions mark star reels; those reels
        /// are always anticipated.
        /// </summary>
        private readonly string _marker = "starsCount";
        private readonly string _anticipationSoundName = "anticipation_sound";
        private readonly string _anticipationHitSoundName = "anticipation_hit_sound";
        private readonly string _scatterLandingSoundName = "scatter_landing_sound";
        /// <summary>
        /// Icon ids that count as landing icons; tape values over 100 are divided by 100 before
        /// this check, see GetLandingIconPositions.
        /// </summary>
        private readonly List<int> _landingAnimatedIcons = new List<int>{8, 10, 11, 12};
        private readonly int _scatterIconId = 1;
        /// <summary>
        /// A scatter win needs at least this many reels showing scatters, see IsScatterWinPossible.
        /// </summary>
        private readonly int _minScattersForWin = 3;
        private readonly int _extraLandingDelay = 100; // need time to complete anticipation animation
        /// <summary>
        /// Chance that a reel with no stars is still anticipated, used only when some reel holds
        /// landing icons; the second value applies in free spins.
        /// </summary>
        private readonly float _notWinningReelAnticipatyionProbability = 0.04f;
        private readonly float _notWinningReelAnticipatyionProbabilityFs = 0.09f;

        private readonly Random _random = new Random();

        /// <summary>
        /// Reel lists filled in ascending reel index by the constructor; each reel ends up in
        /// exactly one of the three.
        /// </summary>
        private readonly List<int> _anticipatedReels = new List<int>();
        /// <summary>
        /// Anticipation time in milliseconds per anticipated reel; reels missing here count as 0.
        /// </summary>
        private readonly Dictionary<int, int> _anticipationDurations = new Dictionary<int, int>();
        private readonly List<int> _landingReels = new List<int>();
        private readonly List<int> _regularReels = new List<int>();
        /// <summary>
        /// Repeating landing-icon animations, added when their lazy actions run; Build ends them
        /// all once the slot has stopped.
        /// </summary>
        private readonly List<AbstractAction> _animateLadiesRepeatActions = new List<AbstractAction>();

        /// <summary>
        /// Reads the spin response from the state machine service here, so it must be built after
        /// the response for this spin is current; the win tapes give the symbol id at each reel
        /// position.
        /// </summary>
        public Game64StopSlotAction(
            ServiceContainer container,
            ReelsEngine engine,
            IHierarchicContentManager conteneManager,
            List<List<int>> winTapes, 
            List<Line> winLines, 
            IList<ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately) : 
            base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _slotParams = container.GetService<IGameParams>() as ReelsSlotGameParams;
            
            _conteneManager = conteneManager;

            _anticipationSound = reelSounds.GetSoundInstance(_anticipationSoundName);
            _anticipationHitSound = reelSounds.GetSoundInstance(_anticipationHitSoundName);
            _scatterLandingSound = reelSounds.GetSoundInstance(_scatterLandingSoundName);

            // Reels holding the previous positions of star groups; an absent group list gives an
            // empty list.
            var starSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?
                .Where(s => s.Type == _marker).ToList();
            var reelsWithStars = starSymbolGroups?
                .SelectMany(s => s.PreviousPositions.Select(p => _engine.IconAnimationHelper.GetReelIndex(p.GetValueOrDefault())))
                .Distinct().ToList() ?? new List<int>();

            // Candidate landing reels: reels without stars whose win tape shows any landing icon.
            var potentialScatterLandingReels = Enumerable
                .Range(0, (int)_engine.InternalConfig.ReelCount)
                .Where(r => !reelsWithStars.Contains(r) && GetLandingIconPositions(r).Any())
                .ToList();

            // Sorts each reel in turn: a candidate landing reel first, then a star reel, then a
            // random extra anticipation, otherwise regular.
            foreach (int reel in Enumerable.Range(0, (int)_engine.InternalConfig.ReelCount))
            {
                if (potentialScatterLandingReels.Contains(reel))
                {
                    _landingReels.Add(reel);

                    continue;
                }

                if (reelsWithStars.Contains(reel))
                {
                    _anticipatedReels.Add(reel);

                    continue;
                }

                // Example: outside free spins a plain reel becomes anticipated when NextDouble
                // returns under 0.04, about one reel in twenty-five, and only if some candidate
                // landing reel exists.
                float anticipationProbability = _gameStateMachine.CurrentResponse.IsFreeSpins 
                    ? _notWinningReelAnticipatyionProbabilityFs 
                    : _notWinningReelAnticipatyionProbability;
                    
                if (potentialScatterLandingReels.Any() && _random.NextDouble() < anticipationProbability)
                {
                    _anticipatedReels.Add(reel);

                    continue;
                }

                _regularReels.Add(reel);
            }
            
            // With no anticipated reel the landing reels are folded into the regular list, so they
            // get the plain stop delay and no hit sound or looping landing-icon animation.
            if (!_anticipatedReels.Any())
            {
                _regularReels.AddRange(_landingReels);
                _landingReels.Clear();
            }
            
            // Chains durations: a star reel extends the previous anticipated reel's time by 400,
            // while the first reel and random extras use 1600. Example: anticipated reels 1
            // (random), 3 and 4 (stars) give 1600, 2000 and 2400.
            foreach (int reel in _anticipatedReels)
            {
                int index = _anticipatedReels.IndexOf(reel);
                int anticipationDuration = index == 0
                    ? _baseAnticipationDuration
                    : reelsWithStars.Contains(reel)
                        ? _anticipationDurations[_anticipatedReels[index - 1]] + _anticipationDurationStep
                        : _baseAnticipationDuration;

                _anticipationDurations.Add(reel, anticipationDuration);
            }
        }

        /// <summary>
        /// Combines per-reel tracks into one parallel action: stops at cumulative delays, landing
        /// effects once each reel changes direction, anticipation overlays after the previous reel
        /// in stop order, and a cleanup once the whole slot stops.
        /// </summary>
        protected override AbstractAction Build()
        {
            // Fake responses fall back to the base stop sequence with none of these effects.
            if (_gameStateMachine.CurrentResponse.IsFakeResponse)
            {
                return base.Build();
            }
            
            var regularReelActions = new List<AbstractAction>();
            var landingAnimActions = new List<AbstractAction>();
            var anticipationReelActions = new List<AbstractAction>();

            // Stop order drives every delay below; with anticipation it differs from reel index
            // order.
            var stopReelOrder = GetReelStopOrder();

            int sceneAppearDuration = 0;
            
            foreach (int reel in stopReelOrder)
            {
                int reelStopIndex = stopReelOrder.IndexOf(reel);

                // Each reel's gap after the previous stop is the largest of: the spin stop delay
                // (zero for the first reel, for landing reels, and for regular reels when landing
                // reels exist); the previous reel's scatter landing time when nothing is
                // anticipated; and this reel's anticipation time from the third stop on. Example:
                // an anticipated reel at stop index 3 with 2000 ms and a stop delay of 300 waits
                // 2000 ms.
                int appearDuration = new List<int>
                {
                    reelStopIndex == 0 || _landingReels.Contains(reel) || (_landingReels.Any() && _regularReels.Contains(reel))
                        ? 0
                        : _spinStopDelay,
                    reelStopIndex > 0 && !_anticipatedReels.Any()
                        ? GetScatterLandingDuration(stopReelOrder[reelStopIndex - 1])
                        : 0,
                    reelStopIndex > 1
                        ? GetAnticipationDuration(reel)
                        : 0
                }.Max();
                
                // Delays accumulate, so each reel's wait counts from the start of the combined
                // action, not from the previous stop.
                sceneAppearDuration += appearDuration;

                regularReelActions.Add(new SequenceAction(
                    new EmptyIntervalAction(sceneAppearDuration), // Add delay
                    BuildStopAction(reel))); // Stop reel

                // Landing effects are gated on this reel's direction change rather than on the
                // time delay, so they follow the actual stop.
                landingAnimActions.Add(new SequenceAction(
                    new ConditionAction(() => _engine.IsReelDirectionChanged(reel)), // Wait until reel stop animation
                    BuildLandingAction(reel)));

                // From the third stop on, the overlay waits for the previous reel in stop order to
                // change direction; the first two start at once, and non-anticipated reels get an
                // empty action anyway.
                anticipationReelActions.Add(new SequenceAction(
                    // Wait that previous possible in anticipaton reel stoped
                    reelStopIndex > 1
                        ? new ConditionAction(() => _engine.IsReelDirectionChanged(stopReelOrder[reelStopIndex - 1]))
                        : new EmptyIntervalAction(0),
                    BuildAnticipationAction(reel))); // Anticipate falling
            }
            
            // All tracks run side by side; the last one waits for the whole slot to stop, then
            // clears every anticipation scene and ends the repeating landing animations.
            return new ParallelAction(
                new ParallelAction(landingAnimActions),
                new ParallelAction(anticipationReelActions),
                new ParallelAction(regularReelActions),
                new SequenceAction(
                    new ConditionAction(() => _engine.IsSlotStoped),
                    new FuncIntervalAction(() =>
                    {
                        RemoveAllAnticipationScenes();
                    
                        foreach (AbstractAction action in _animateLadiesRepeatActions)
                        {
                            action.End();
                        }
                    }))
            );
        }

        /// <summary>
        /// With anticipation, landing reels stop first, then non-anticipated reels, then
        /// anticipated ones, each group in index order (false sorts before true, so
        /// OrderByDescending puts landing reels first). Example: five reels, landing reel 1 and
        /// anticipated reel 3 give 1, 0, 2, 4, 3. Without anticipation reels stop left to right.
        /// </summary>
        protected List<int> GetReelStopOrder()
        {
            return (_anticipatedReels.Any()
                ? Enumerable.Range(0, (int)_engine.InternalConfig.ReelCount)
                    .OrderByDescending(IsLandingReel)
                    .ThenBy(IsAnticipatingReel)
                    .ThenBy(r => r)
                : Enumerable.Range(0, (int)_engine.InternalConfig.ReelCount))
                .ToList();
        }
        
        /// <summary>
        /// Picks the effects for a landed reel by its list: regular reels get scatter sound and
        /// animation, landing reels get the hit sound plus scatter and looping landing-icon
        /// animations, and anticipated reels add reward animations on their star positions.
        /// </summary>
        protected AbstractAction BuildLandingAction(int reel)
        {
            if (_regularReels.Contains(reel))
            {
                return new ParallelAction(
                    new FuncIntervalAction(() =>
                    {
                        // The scatter sound plays only when this reel shows scatters and a scatter
                        // win can still be reached.
                        if (GetScatterPositions(reel).Any() && IsScatterWinPossible(reel))
                        {
                            _scatterLandingSound.Stop();
                            _scatterLandingSound.Play();
                        }
                    }),
                    BuildScatterLandingAction(reel));
            }

            if (_landingReels.Contains(reel))
            {
                return new ParallelAction(
                    new FuncIntervalAction(() =>
                    {
                        _anticipationHitSound.Stop();
                        _anticipationHitSound.Play();
                    }, false),
                    BuildScatterLandingAction(reel),
                    BuildLadiesLandingAction(reel));
            }

            // When the response has no star groups, an anticipated reel gets no landing effect at
            // all, not even the hit sound.
            var starSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?
                .Where(s => s.Type == _marker).ToList();
            
            if (starSymbolGroups == null || starSymbolGroups.Any() == false)
            {
                return new EmptyIntervalAction(0);
            }
            
            // Previous positions of star groups that fall on this reel, deduplicated; a random
            // extra reel gets none and so no reward animation.
            var startPositions = starSymbolGroups
                .SelectMany(s => s.PreviousPositions.Where(p => _engine.IconAnimationHelper.GetReelIndex(p.GetValueOrDefault()) == reel))
                .Distinct()
                .Select(p => p.GetValueOrDefault());

            var positionsAnimRewardAction = new LazyAction(() =>
            {
                var actions = new List<AbstractAction>();
                foreach (int position in startPositions)
                {
                    actions.Add(new SequenceAction(
                        new FuncIntervalAction(() => _engine.IconAnimationHelper.StartAnimOnFinalPosition(position, "anim", false)),
                        new EmptyIntervalAction(_engine.IconAnimationHelper.GetMaxAnimDurationOnFinalPosition(position, "anim")),
                        new FuncIntervalAction(() => _engine.IconAnimationHelper.StopAnimOnFinalPosition(position, "anim", false))));
                }
                return new ParallelAction(actions);
            });

            return new ParallelAction(
                new FuncIntervalAction(() =>
                    {
                        _anticipationHitSound.Stop();
                        _anticipationHitSound.Play();
                    }, false),
                BuildScatterLandingAction(reel),
                BuildLadiesLandingAction(reel),
                positionsAnimRewardAction);
        }

        /// <summary>
        /// Plays the landing animation once on every scatter of the reel, each held for its longest
        /// duration, only if a scatter win is still reachable from this reel; otherwise returns an
        /// empty action.
        /// </summary>
        private AbstractAction BuildScatterLandingAction(int reel)
        {
            if (!IsScatterWinPossible(reel))
            {
                return new EmptyIntervalAction(0);
            }
            
            var scatterPositions = GetScatterPositions(reel);
            return new LazyAction(() =>
            {
                var actions = new List<AbstractAction>();
                foreach (int position in scatterPositions)
                {
                    actions.Add(new SequenceAction(
                        new FuncIntervalAction(() => _engine.IconAnimationHelper.StartAnimOnFinalPosition(position, _landingAnimName, false)),
                        new EmptyIntervalAction(_engine.IconAnimationHelper.GetMaxAnimDurationOnFinalPosition(position, _landingAnimName)),
                        new FuncIntervalAction(() => _engine.IconAnimationHelper.StopAnimOnFinalPosition(position, _landingAnimName, false))));
                }
                return new ParallelAction(actions);
            });
        }
        
        /// <summary>
        /// Loops the landing animation for each landing icon id on the reel until Build's cleanup
        /// ends the repeat action.
        /// </summary>
        protected AbstractAction BuildLadiesLandingAction(int reel)
        {
            var landingIconIds = GetLandingIconPositions(reel);
            return new LazyAction(() =>
            {
                var actions = new List<AbstractAction>();
                foreach (var pair in landingIconIds)
                {
                    // Only the first position found for each id is animated; later cells with the
                    // same id are skipped.
                    int position = pair.Value.FirstOrDefault();
                    actions.Add(new SequenceAction(
                        new FuncIntervalAction(() => _engine.IconAnimationHelper.StartAnimOnFinalPosition(position, _landingAnimName, false)),
                        new EmptyIntervalAction(_engine.IconAnimationHelper.GetMaxAnimDurationOnFinalPosition(position, _landingAnimName)),
                        new FuncIntervalAction(() => _engine.IconAnimationHelper.StopAnimOnFinalPosition(position, _landingAnimName, false))));
                }
                var repeatAction = new RepeatAction(new ParallelAction(actions));
                // Registered so Build's final step can end it once the slot has stopped.
                _animateLadiesRepeatActions.Add(repeatAction);
                return repeatAction;
            });
        }
        
        /// <summary>
        /// For an anticipated reel, adds the overlay scene, holds it for the reel's anticipation
        /// time, then removes it. The shared anticipation sound starts with the first reel of the
        /// anticipated list and stops after the last, so it spans all of them.
        /// </summary>
        protected AbstractAction BuildAnticipationAction(int reel)
        {
            return _anticipatedReels.Contains(reel) && IsAnticipatingReel(reel)
                ? new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        if (_anticipatedReels.First() == reel)
                        {
                            _anticipationSound.Play();
                        }

                        AddAnticipationScene(reel);
                    }), 
                    new EmptyIntervalAction(GetAnticipationDuration(reel)),
                    new FuncIntervalAction(() =>
                    {
                        RemoveAnticipationScene(reel);
                        if (_anticipatedReels.Last() == reel)
                        {
                            _anticipationSound.Stop();
                        }
                    }))
                : new EmptyIntervalAction(0);
        }
        
        protected AbstractAction BuildStopAction(int reel)
        {
            return Stop(reel, _winTapes[reel]);
        }

        protected int GetLandingDuration(int reel)
        {
            return _landingReels.Contains(reel)
                ? GetReelLandingDuration(reel)
                : 0;
        }
        
        /// <summary>
        /// Time the next stop waits for this reel's scatter animation, plus 100 ms; 0 when the reel
        /// has no scatters or no scatter win can be reached.
        /// </summary>
        private int GetScatterLandingDuration(int reel)
        {
            return GetScatterPositions(reel).Any() && IsScatterWinPossible(reel)
            ? _engine.IconAnimationHelper.GetAnimDurationByIconId(_scatterIconId, _landingAnimName) + _extraLandingDelay
            : 0;                
        }

        /// <summary>
        /// Longest landing animation among the landing icon ids on the reel; long icons are looked
        /// up under their id times 100, e.g. id 10 becomes 1000. Returns 0 with no landing icons.
        /// </summary>
        protected int GetReelLandingDuration(int reel)
        {
            var landingIconIdsWithUniqueNegativeId = GetLandingIconPositions(reel).Keys
                .Select(id => _slotParams.LongIcons.Any(descr => descr.IconIndex == id) ? id * 100 : id).ToArray();
            if (landingIconIdsWithUniqueNegativeId.Any() == false)
            {
                return 0;
            }
            
            int maxDuration = landingIconIdsWithUniqueNegativeId
                .Select(id => _engine.IconAnimationHelper.GetAnimDurationByIconId(id, _landingAnimName))
                .Max();
                
            return maxDuration;
        }
        
        /// <summary>
        /// Reels without an anticipation entry yield 0, which drops out of the Max in Build.
        /// </summary>
        protected int GetAnticipationDuration(int reel)
        {
            return _anticipationDurations.TryGetValue(reel, out int duration)
                ? duration
                : 0;
        }
        
        /// <summary>
        /// True when any star group's previous position lies on this reel.
        /// </summary>
        protected bool IsSuccessAnticipation(int reel)
        {
            var starSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?
                .Where(s => s.Type == _marker).ToList();
            
            return starSymbolGroups != null && starSymbolGroups
                .SelectMany(s => s.PreviousPositions.Select(p => _engine.IconAnimationHelper.GetReelIndex(p.GetValueOrDefault()))).Contains(reel);
        }
        
        protected bool IsLandingReel(int reel)
        {
            return _landingReels.Contains(reel);
        }
        
        protected List<int> GetLandingIconIds()
        {
            return _landingAnimatedIcons;
        }

        /// <summary>
        /// Clears overlays on every reel, whether or not each had one, so no scene outlives the
        /// spin.
        /// </summary>
        protected void RemoveAllAnticipationScenes()
        {
            foreach (int index in Enumerable.Range(0, (int)_engine.InternalConfig.ReelCount))
            {
                RemoveAnticipationScene(index);
            }
        }

        protected bool IsAnticipatingReel(int reel)
        {
            return _anticipatedReels.Contains(reel);
        }

        /// <summary>
        /// Loads the overlay scene, makes it active and visible with the highest draw order, then
        /// attaches it under the reel's anticipation node, which must exist in the slot scene.
        /// </summary>
        private void AddAnticipationScene(int reel)
        {
            var node = _conteneManager.Load<Node>("anticipator.scene");
            node.Initialize();
            node.Active = node.Visible = true;
            node.DrawOrder = Int32.MaxValue;
            
            // The middle part of the id is always 0, so the lookup is anticipation_0_ followed by
            // the reel index.
            var gameNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{0}_{reel}");
            gameNode.AddChild(node);
        }
        
        /// <summary>
        /// Disposes every child of the reel's anticipation node, including overlays from any
        /// earlier add.
        /// </summary>
        private void RemoveAnticipationScene(int reel)
        {
            var slotNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{0}_{reel}");
            slotNode.RemoveAllChildren(ComponentRemoveMode.Dispose);
        }

        /// <summary>
        /// A scatter win stays reachable if the reels with scatters that stop earlier, plus all
        /// reels from this one on, reach 3. Example: five reels stopping 0 to 4 with scatters only
        /// on reel 0: reel 2 gives 1 + 3 = 4, reachable; reel 4 gives 1 + 1 = 2, not.
        /// </summary>
        private bool IsScatterWinPossible(int reel)
        {
            var reelStopOrder = GetReelStopOrder();
            var scatterReels = reelStopOrder
                .Where(r => GetScatterPositions(r).Any())
                .Select(r => reelStopOrder.IndexOf(r))
                .ToList();
            int reelIndex = reelStopOrder.IndexOf(reel);
            int scattersBefore = scatterReels.Count(i => i < reelIndex);
            long scattersAfter = _engine.ReelConfig.ReelCount - reelIndex;
            
            return scattersBefore + scattersAfter >= _minScattersForWin;
        }

        /// <summary>
        /// Board positions of scatter ids on the reel's win tape, in tape order.
        /// </summary>
        private List<int> GetScatterPositions(int reel)
        {
            var positions = new List<int>();
            for (int pos = 0; pos < _winTapes[reel].Count; pos++)
            {
                if (_winTapes[reel][pos] == _scatterIconId)
                {
                    positions.Add(_engine.IconAnimationHelper.GetPosition(reel, pos));
                }
            }

            return positions;
        }

        /// <summary>
        /// Get dictionary iconId => position list.
        /// </summary>
        private Dictionary<int, List<int>> GetLandingIconPositions(int reel)
        {
            var dict = new Dictionary<int, List<int>>();
            for (int pos = 0; pos < _winTapes[reel].Count; pos++)
            {
                // Tape values above 100 are divided by 100 to get the base id, e.g. 1100 maps to
                // 11; exactly 100 is kept as is.
                int id = _winTapes[reel][pos] > 100 ? _winTapes[reel][pos] / 100 : _winTapes[reel][pos];  // Unshortable id icon can have a different ID
                if (GetLandingIconIds().Contains(id))
                {
                    if (dict.ContainsKey(id) == false)
                    {
                        dict.Add(id, new List<int>());
                    }

                    dict[id].Add(_engine.IconAnimationHelper.GetPosition(reel, pos));
                }
            }

            return dict;
        }
    }
}
