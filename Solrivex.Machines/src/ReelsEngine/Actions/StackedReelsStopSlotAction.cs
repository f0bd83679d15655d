/*
 * Builds the timed action sequence that stops the reels at the end of a spin, with an optional
 * stacked-icon feature. Build reads the final per-reel tapes. When reel 0 is filled with one icon,
 * other reels filled with the same icon are picked at random and stopped while a feature node
 * sweeps across the reels and back, each picked reel stopping as the sweep passes it. The
 * remaining reels then stop one after another, and some of them first spin down into a slowed
 * anticipation spin. Begin hooks the engine's slot-stopped event so that OnSlotStoped can end the
 * spin sound and unhook itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Config.ConfigDto;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ISoundModel = ReelEngine.DefaultGame.GameComponents.ISoundModel;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions
{
    public class StackedReelsStopSlotAction : BuildAction
    {
        private readonly Random _random = new Random();
        private readonly SlotSession _slotSession;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly IIconEnumerator _iconEnumerator;
        private readonly ReelsSlotGameParams _gameParams;
        private readonly IGameConfig _gameConfig;
        private readonly ISpinConfig _spinConfig;
        private readonly IAnticipationConfig _anticipationConfig;
        /// <summary>
        /// Final icon ids per reel, as handed to StopReel. Throughout this class an id above 100 is
        /// divided by 100 to get the icon it belongs to, so 703 reads as icon 7.
        /// </summary>
        private readonly List<List<int>> _winTapes;
        private readonly List<Line> _winLines;
        private readonly IList<ReelWinPostion> _winPositions;
        private readonly Node _stackedFeatureNode;
        private readonly IEnumerable<Node> _selectFeatureIconNodes;
        private readonly Node _setIconsNode;
        private readonly string _straightStatePattern;
        private readonly string _backStatePattern;
        private readonly string _featureSound;
        private readonly string _slowDownReelsSound;
        private readonly string _setIconSound;
        private readonly int _spinStopDelay;
        private readonly IReelSoundModel _reelSounds;
        private readonly bool _useSounds;
        private readonly bool _stopReelsSoundImmediately;
        private readonly float _accelerationTimeDivisor;
        
        /// <summary>
        /// Chances used while building: a fully stacked reel joins the feature, an eligible reel
        /// anticipates even though the response has no win, and a picked reel stops on the straight
        /// sweep. InitProbabilityParameters may replace them from config. DistributeStackedReels
        /// also flips _setUpDistribution, and the flipped value carries over to later builds.
        /// </summary>
        private float _showStacksHitRate = 0.65f;
        private float _accelerateIfWinImpossible = 0.2f;
        private float _setUpDistribution = 0.60f;
        
        public StackedReelsStopSlotAction(ServiceContainer container,
            List<List<int>> winTapes,
            List<Line> winLines,
            IList<ReelWinPostion> winPositions,
            Node stackedFeatureNode,
            IEnumerable<Node> selectFeatureIconNodes,
            Node setIconsNode,
            string straightStatePattern,
            string backStatePattern,
            string featureSound,
            string slowDownReelsSound,
            string setIconSound,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately,
            float accelerationTimeDivisor = 20f
        )
        {
            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _gameParams = (ReelsSlotGameParams)container.GetService<ISlotGame>().GameParams;
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _spinConfig = _gameConfig.RegularSpinConfig;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _winTapes = winTapes;
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _spinStopDelay = spinStopDelay;
            _stackedFeatureNode = stackedFeatureNode;
            _selectFeatureIconNodes = selectFeatureIconNodes;
            _setIconsNode = setIconsNode;
            _straightStatePattern = straightStatePattern;
            _backStatePattern = backStatePattern;
            _featureSound = featureSound;
            _slowDownReelsSound = slowDownReelsSound;
            _setIconSound = setIconSound;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _accelerationTimeDivisor = accelerationTimeDivisor;
            InitProbabilityParameters();
        }

        /// <summary>
        /// A missing config keeps all three defaults. A config value of exactly 0 also keeps its
        /// default, so none of these chances can be set to zero through config.
        /// </summary>
        private void InitProbabilityParameters()
        {
            var stackedReelsStopSlotActionConfig = _gameConfig.GetSlotFeatureConfig<StackedReelsStopSlotActionConfig>();
            if (stackedReelsStopSlotActionConfig != null)
            {
                _showStacksHitRate = stackedReelsStopSlotActionConfig.ShowStacksHitRate != 0
                    ? stackedReelsStopSlotActionConfig.ShowStacksHitRate
                    : _showStacksHitRate;
                _accelerateIfWinImpossible = stackedReelsStopSlotActionConfig.AccelerateIfWinImpossible != 0
                    ? stackedReelsStopSlotActionConfig.AccelerateIfWinImpossible
                    : _accelerateIfWinImpossible;
                _setUpDistribution = stackedReelsStopSlotActionConfig.SetUpDistribution != 0
                    ? stackedReelsStopSlotActionConfig.SetUpDistribution
                    : _setUpDistribution;
            }
        }
        
        #region Implementation

        protected override AbstractAction Build()
        {
            // The icon under test is the first icon of reel 0, e.g. 703 gives 7 and 5 stays 5.
            // Reel 0 counts as stacked only when its whole tape matches that icon.
            var stackedIconId = _winTapes[0][0] > 100
                ? _winTapes[0][0] / 100
                : _winTapes[0][0];
            var hasStackedIcons = CheckStackedIconsOnReel(0, stackedIconId);
            var straightWayReplacedReels = new List<int>();
            var backWayReplacedReels = new List<int>();
            // Reels still to stop after the feature. When a feature runs, this is narrowed below
            // to the reels the feature did not stop, with reel 0 removed.
            var stackedReels = Enumerable.Range(0, (int) _reelsEngine.ReelConfig.ReelCount);

            var featureActions = new List<AbstractAction>();
            // Candidates are reels 1 onward whose tapes are entirely the stacked icon. Each is
            // kept independently with probability _showStacksHitRate, e.g. two stacked reels at
            // 0.65 both stay with a chance of about 0.42.
            var replacedStackedReels = hasStackedIcons ? 
                GetStackedReels(stackedIconId, Enumerable.Range(1, (int) _reelsEngine.ReelConfig.ReelCount - 1).ToArray())
                    .Where(r => _random.NextDouble() < _showStacksHitRate)
                    .ToList()
                : new List<int>();
            var hasFeatureOnSlot = false;
            // The feature runs only with a stacked reel 0, a feature node that has a state
            // machine, and at least one kept reel. Otherwise every reel, reel 0 included, goes
            // through the plain stop loop below.
            if (hasStackedIcons && _stackedFeatureNode != null && _stackedFeatureNode.StateMachine != null && replacedStackedReels.Count > 0)
            {
                var stackedReelsCopy = replacedStackedReels.Select(r => r).ToList();
                DistributeStackedReels(stackedReelsCopy, straightWayReplacedReels, backWayReplacedReels);
                stackedReels = stackedReels.Except(stackedReelsCopy).Where(r => r != 0).ToList();
                var featureSlowDownSound = _reelSounds.GetSoundInstance(_featureSound);
                
                hasFeatureOnSlot = true;
                // Reel 0 stops first, and the sequence waits until the engine reports it stopped
                // before restarting the feature sound and switching the icon nodes to the stacked
                // icon.
                var featureBeginActions = new List<AbstractAction>
                {
                    BuildStopReelAction(0),
                    new ConditionAction(() => _reelsEngine.IsReelStoped(0)),
                    new StopSoundAction(featureSlowDownSound),
                    new PlaySoundAction(featureSlowDownSound),
                    BuildSwitchFeatureIconAction(stackedIconId)
                };
                // Straight sweep: for each reel from 1 to ReelCount-1, the feature node gets that
                // reel's straight state and the step waits for the state's enter duration. A reel
                // picked for the straight way then stops together with the set-icons animation.
                // copy pins the loop value for the deferred lambda.
                for (int i = 1; i < (int) _reelsEngine.ReelConfig.ReelCount; i++)
                {
                    var stepActions = new List<AbstractAction>();
                    var copy = i;
                    stepActions.Add(new ParallelAction(
                        new FuncIntervalAction(() => _stackedFeatureNode.StateMachine.SendEvent(new ParamEvent<string>(GetFeatureStraightStateName(copy))), false),
                        new EmptyIntervalAction(GetFeatureStraightStepDuration(i))
                    ));
                    if (straightWayReplacedReels.Contains(i))
                    {
                        stepActions.Add(new ParallelAction(BuildStopReelAction(i), BuildSetIconsAction()));
                    }
                    featureBeginActions.Add(new SequenceAction(stepActions));
                }

                var featureEndActions = new List<AbstractAction>();
                // The back sweep runs from ReelCount-2 down to 0, e.g. reels 3, 2, 1, 0 with five
                // reels, and stops the back-way reels as it reaches them. The last reel has no
                // back step, which is why DistributeStackedReels always sends it the straight way.
                for (int i = (int) _reelsEngine.ReelConfig.ReelCount - 2; i >= 0; i--)
                {
                    var stepActions = new List<AbstractAction>();
                    var copy = i;
                    stepActions.Add(new ParallelAction(
                        new FuncIntervalAction(() => _stackedFeatureNode.StateMachine.SendEvent(new ParamEvent<string>(GetFeatureBackStateName(copy))), false),
                        new EmptyIntervalAction(GetFeatureBackStepDuration(i))
                    ));
                    if (backWayReplacedReels.Contains(i))
                    {
                        stepActions.Add(new ParallelAction(BuildStopReelAction(i), BuildSetIconsAction()));
                    }
                    featureEndActions.Add(new SequenceAction(stepActions));
                }

                // After the back sweep the feature node returns to its default state.
                featureEndActions.Add(new FuncIntervalAction(() => _stackedFeatureNode.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
                featureActions.Add(new SequenceAction(featureBeginActions));
                featureActions.Add(new SequenceAction(featureEndActions));
                featureActions.Add(new StopSoundAction(featureSlowDownSound));
            }
            
            var reelActions = new List<AbstractAction>();
            var slowDownSound = _reelSounds.GetSoundInstance(_slowDownReelsSound);
            var slowDownSoundAdded = false;
            // The reel actions are chained in one sequence, so these reels stop one at a time in
            // ascending order, each followed by _spinStopDelay.
            foreach (var reelIndex in stackedReels)
            {
                var actions = new List<AbstractAction>();
                // Если будет фича, то вертушки должны начать замедляться только когда фича запустится. До этого выпадает только простой выигрыш без доп. механик
                if (hasFeatureOnSlot && IsWinPossible(reelIndex, stackedIconId) && (_gameStateMachine.CurrentResponse.TotalWin > 0 || _random.NextDouble() < _accelerateIfWinImpossible))
                {
                    var reelCopy = reelIndex;
                    // The reel anticipates the stacked icon if its own tape contains it; otherwise
                    // it anticipates the machine's first wild symbol.
                    var anticipationIconId = _winTapes[reelCopy].Select(i => i > 100 ? i / 100 : i).Contains(stackedIconId) ?
                        stackedIconId : _slotSession.MachinesInfo.Symbols.FirstOrDefault(s => s.Type == "wild" || s.Type == "alternativeWild").Id;
                    // Long icons span several positions. With length 3 for icon 7 the feature reel
                    // is fed ids 700, 701 and 702, while a plain icon feeds just its own id.
                    var iconLength = _gameParams.LongIcons != null && _gameParams.LongIcons.Any(d => d.IconIndex == anticipationIconId) ?
                        _gameParams.LongIcons.FirstOrDefault(d => d.IconIndex == anticipationIconId).Length : 1;
                    actions.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            // Several reels can anticipate, but the slow-down sound starts only
                            // once; the flag is also read once the reels have stopped to decide
                            // whether the sound is stopped.
                            if (!slowDownSoundAdded)
                            {
                                slowDownSound.Stop("");
                                slowDownSound.Play("");
                                slowDownSoundAdded = true;
                            }
                            _iconEnumerator.SetFeatureReel(Enumerable.Range(iconLength > 1 ? anticipationIconId * 100 : anticipationIconId, iconLength).ToList());
                            _iconEnumerator.SetCurrentFeatureReelIndex(new List<int>{ reelCopy });
                        }, false),
                        AccelerateAction(reelIndex),
                        new EmptyIntervalAction(_anticipationConfig.ContinueDurationAnticipating)
                    ));
                }
                // Clearing the feature reel index after the stop ends any anticipation set up for
                // this reel before the next reel's actions start.
                actions.Add(new SequenceAction(
                    BuildStopReelAction(reelIndex),
                    new EmptyIntervalAction(_spinStopDelay),
                    new FuncIntervalAction(() => _iconEnumerator.SetCurrentFeatureReelIndex(new List<int>()), true)    
                ));
                reelActions.Add(new SequenceAction(actions));
            }

            if (reelActions.Any())
            {
                featureActions.Add(new SequenceAction(reelActions));
            }
            // Waiting for the whole slot to stop means the slow-down sound is stopped only after
            // every reel has stopped, and only if some reel started it.
            featureActions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            featureActions.Add(new FuncIntervalAction(() =>
            {
                if (slowDownSoundAdded)
                {
                    slowDownSound.Stop("");
                }
            }, true));
            return new SequenceAction(featureActions);
        }
        

        /// <summary>
        /// Each icon-select node is reset to default and then sent icon_&lt;id&gt;, e.g. icon_7.
        /// Null nodes and nodes without a state machine are skipped.
        /// </summary>
        private AbstractAction BuildSwitchFeatureIconAction(int stackedIconId) =>
            new FuncIntervalAction(() =>
            {
                foreach (var selectFeatureIconNode in _selectFeatureIconNodes)
                {
                    if (selectFeatureIconNode != null && selectFeatureIconNode.StateMachine != null)
                    {
                        selectFeatureIconNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        selectFeatureIconNode.StateMachine.SendEvent(new ParamEvent<string>($"icon_{stackedIconId}"));
                    }
                }
            }, true);

        /// <summary>
        /// Changes the reel's speed from the regular spin speed to the anticipation slow-down
        /// speed, both signed by the reel's direction. The change takes
        /// ContinueDurationAnticipating divided by _accelerationTimeDivisor, e.g. 2000 / 20 = 100.
        /// </summary>
        private AbstractAction AccelerateAction(int reel) => new FuncIntervalAction(
                () => _reelsEngine.AccelerateReel(reel, new Vector2D(0, _spinConfig.SpinSpeed * _spinConfig.Directions[reel]), new Vector2D(0, _anticipationConfig.SlowDownAnticipatedSpinSpeed * _spinConfig.Directions[reel]), _anticipationConfig.ContinueDurationAnticipating / _accelerationTimeDivisor), false
            );
        
        #region Feature logic
        /// <summary>
        /// Returns true when every reel before this one has at least one wild, alternative wild or
        /// stacked icon on its tape. For reel 3, reels 0, 1 and 2 are checked; reel 0 is fully
        /// stacked whenever a feature runs, so it always passes.
        /// </summary>
        private bool IsWinPossible(int reel, int stackedIconId)
        {
            var winPossibledReelValues = _slotSession.MachinesInfo.Symbols.Where(s => s.Type == "wild" || s.Type == "alternativeWild").Select(s => s.Id).ToList();
            winPossibledReelValues.Add(stackedIconId);
            for (var i = 0; i < reel; i++)
            {
                if (!_winTapes[i].Select(id => id > 100 ? id / 100 : id).Intersect(winPossibledReelValues).Any()) return false;
            }

            return true;
        }

        /// <summary>
        /// Each reel goes straight with the current _setUpDistribution chance, and the chance flips
        /// to its complement after every reel. With 0.60, the first reel goes straight at 0.60, the
        /// second at 0.40 and the third at 0.60. The last reel always goes straight, and the rest
        /// go back.
        /// </summary>
        private void DistributeStackedReels(List<int> stackedReels, List<int> straightWayReplacedReels, List<int> backWayReplacedReels)
        {
            var lastReel = (int) _reelsEngine.ReelConfig.ReelCount - 1;
            foreach (var reel in stackedReels)
            {
                var randomValue = _random.NextDouble();
                if (randomValue < _setUpDistribution || reel == lastReel)
                {
                    straightWayReplacedReels.Add(reel);
                }

                _setUpDistribution = 1 - _setUpDistribution;
            }
            backWayReplacedReels.AddRange(stackedReels.Except(straightWayReplacedReels));
        }

        private IEnumerable<int> GetStackedReels(int iconId, params int[] reels) =>
            reels.Where(r => CheckStackedIconsOnReel(r, iconId));

        /// <summary>
        /// True when every icon on the reel's tape, after the divide-by-100 mapping, equals
        /// stackedIconId; e.g. 5,5,5 and 503,504,505 both pass. A tape with fewer than two entries
        /// is not checked and counts as stacked.
        /// </summary>
        private bool CheckStackedIconsOnReel(int reel, int stackedIconId)
        {
            for (int i = 1; i < _winTapes[reel].Count; i++)
            {
                var prevIconId = _winTapes[reel][i - 1] > 100
                    ? _winTapes[reel][i - 1] / 100
                    : _winTapes[reel][i - 1];
                if (prevIconId != stackedIconId)
                {
                    return false;
                }

                var iconId = _winTapes[reel][i] > 100
                    ? _winTapes[reel][i] / 100
                    : _winTapes[reel][i];
                if (iconId != prevIconId)
                {
                    return false;
                }
            }

            return true;
        }

        private AbstractAction BuildSetIconsAction()
        {
            // Without a set-icons node, or without its anim state, this yields a zero-length step,
            // so the paired reel stop still runs.
            if (_setIconsNode == null || _setIconsNode.StateMachine == null) 
                return new EmptyIntervalAction(0);
            var setIconSound = _reelSounds.GetSoundInstance(_setIconSound);
            // The sound instance and the anim state are looked up at build time. When the action
            // runs, the node is sent "empty", the sound restarts, and the anim state's enter
            // action plays in sequence.
            var animState = _setIconsNode.StateMachine.FindStateById("anim");
            return animState == null
                ? new EmptyIntervalAction(0)
                : new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _setIconsNode.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                        setIconSound.Stop("");
                        setIconSound.Play("");
                    }, false),
                    animState.EnterAction
                );
        }

        private string GetFeatureStraightStateName(int reel) => string.Format(_straightStatePattern, reel);

        private string GetFeatureBackStateName(int reel) => string.Format(_backStatePattern, reel);
        
        /// <summary>
        /// The step length is the duration of the state's enter action, or 0 when the node, its
        /// state machine or the state is missing, which makes that sweep step instant.
        /// </summary>
        private int GetFeatureStraightStepDuration(int reel)
        {
            if (_stackedFeatureNode == null || _stackedFeatureNode.StateMachine == null) return 0;
            var state = _stackedFeatureNode.StateMachine.FindStateById(GetFeatureStraightStateName(reel));
            return state != null ? (state.EnterAction as AbstractIntervalAction).Duration : 0;
        }
        
        private int GetFeatureBackStepDuration(int reel)
        {
            if (_stackedFeatureNode == null || _stackedFeatureNode.StateMachine == null) return 0;
            var state = _stackedFeatureNode.StateMachine.FindStateById(GetFeatureBackStateName(reel));
            return state != null ? (state.EnterAction as AbstractIntervalAction).Duration : 0;
        }
        #endregion

        /// <summary>
        /// Stops the reel onto its win tape; used both for feature stops and for the plain stop
        /// loop.
        /// </summary>
        protected AbstractIntervalAction BuildStopReelAction(int reel) => new FuncIntervalAction(() => _reelsEngine.StopReel(reel, _winTapes[reel]), true);

        /// <summary>
        /// Any win lines, any win positions or the immediate-stop flag end the spin sound with
        /// stop_sound; otherwise it fades out. The handler unhooks itself, so it runs once per
        /// Begin.
        /// </summary>
        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                if ((_stopReelsSoundImmediately || _winLines.Any()) ||
                    (_winPositions != null && _winPositions.Any()))
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }

            _reelsEngine.SlotStoped -= OnSlotStoped;
        }

        #endregion

        
        #region BuildAction, ReelEngine.Actions.Infra.BuildAction implementation

        /// <summary>
        /// Subscribing before base.Begin puts the handler in place before the built sequence starts
        /// stopping reels.
        /// </summary>
        public override void Begin()
        {
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }

        #endregion
    }
}
