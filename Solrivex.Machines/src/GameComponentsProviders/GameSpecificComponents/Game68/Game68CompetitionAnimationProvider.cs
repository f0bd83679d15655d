/*
 * Plays a collect-and-compare sequence when the game's Stop state is entered. The constructor
 * appends a lazily built action to Stop's enter action, so BuildStoppingAnimation reads the
 * response only when Stop runs. It takes the Gods and Titans symbols with a positive collect
 * count, from the active respin round if one has started or else from the whole response. For each
 * symbol it flies a particle scene from the icon to that side's counter, hides the icon's value
 * and counts the counter up. After all flights it compares the two totals and drives the counter
 * node's state machine through show, win and hide states with timed hit sounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game68
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Node lookups, sounds and the component index are resolved once in the constructor, so the
    /// Counters node and its named children must already exist under the game node when the
    /// provider is built.
    /// </summary>
    internal class Game68CompetitionAnimationProvider : ResponseDependentGameComponentProvider
    {
        #region Properties

        private readonly ReelsEngine _reelsEngine;
        private readonly Index _iconValueDescriptionIndex;
        private readonly SceneCache _sceneCache;
        private readonly Node _root;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly Node _counterNode;
        private readonly Node _godsHolder;
        private readonly Node _titansHolder;
        private readonly BitmapTextNode _godsCounterTextNode;
        private readonly BitmapTextNode _titansCounterTextNode;
        private readonly BitmapTextNode _godsResultTextNode;
        private readonly BitmapTextNode _titansResultTextNode;
        private readonly ISoundInstance _startHitSound;
        private readonly ISoundInstance _endHitSound;
        private readonly ISoundInstance _counterSound;
        #endregion
        #region Ids

        private readonly string _godsParticleScene = "slot/machine/particles_gods.scene";
        private readonly string _titansParticleScene = "slot/machine/particles_titans.scene";
        private readonly string _godsCollectMarker = "Gods";
        private readonly string _titansCollectMarker = "Titans";

        private readonly string _counterNodeId = "Counters";
        private readonly string _godsHolderId = "GodsTargetHolder";
        private readonly string _titansHolderId = "TitansTargetHolder";
        private readonly string _godsTextNodeId = "GodsNumberText";
        private readonly string _titansTextNodeId = "TitansNumberText";
        private readonly string _godsResultTextNodeId = "GodsResultText";
        private readonly string _titansResultTextNodeId = "TitansResultText";

        private readonly string _counterShowState = "countersShow";
        private readonly string _counterHideState = "countersHide";
        private readonly string _godsWinShowState = "godsShow";
        private readonly string _godsWinHideState = "godsHide";
        private readonly string _titansWinShowState = "titansShow";
        private readonly string _titansWinHideState = "titansHide";
        private readonly string _nobodyWinShowState = "noneShow";
        private readonly string _particlesAnimState = "anim";
        private readonly string _particlesDefaultState = "default";
        private readonly string _iconValueHideState = "hide";

        private readonly string _startHitSoundName = "hit_1";
        private readonly string _endHitSoundName = "hit_2";
        private readonly string _counterSoundName = "counter";
        #endregion
        #region Params and Components

        /// <summary>
        /// _delayStep is used twice: as the stagger between successive symbols' start times and as
        /// the length of each counter count-up, so one symbol's count-up ends exactly when the next
        /// one's begins.
        /// </summary>
        private readonly int _delayStep = 250; //Countdown delay, in milliseconds
        private readonly int _particlesFlyDuration = 500; //Particles fly duration, in milliseconds
        /// <summary>
        /// Timed from the moment the particle scene is added, so each scene stays in the tree for
        /// 500 + 1000 = 1500 ms before it is removed and returned to the cache.
        /// </summary>
        private readonly int _particlesLifeTime = 1000; //Particles total lifetime, in milliseconds
        private readonly int _winShowDelay = 400; //Delay between end sounds (only of end) and counter for winner hide

        /// <summary>
        /// Pause after the win show event before the start hit sound is stopped and the end hit
        /// sound is played.
        /// </summary>
        private readonly int _endHitDelay = 300;

        /// <summary>
        /// Only read by ShuffleCollectSymbols.
        /// </summary>
        private readonly Random _random = new Random();

        #endregion

        public Game68CompetitionAnimationProvider(ServiceContainer container) : base(container)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;

            _iconValueDescriptionIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconValueDescription");

            _sceneCache = container.GetService<SceneCache>();

            _root = container.GetService<ISlotGame>().GameNode;

            _gameResourceProvider = container.GetService<IGameResourcesProvider>();

            _counterNode = _root.FindById(_counterNodeId);
            _godsHolder = _counterNode.FindById(_godsHolderId);
            _titansHolder = _counterNode.FindById(_titansHolderId);
            _godsCounterTextNode = _counterNode.FindById<BitmapTextNode>(_godsTextNodeId);
            _titansCounterTextNode = _counterNode.FindById<BitmapTextNode>(_titansTextNodeId);
            _godsResultTextNode = _counterNode.FindById<BitmapTextNode>(_godsResultTextNodeId);
            _titansResultTextNode = _counterNode.FindById<BitmapTextNode>(_titansResultTextNodeId);

            var soundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _startHitSound = soundModel.GetSoundInstance(_startHitSoundName);
            _endHitSound = soundModel.GetSoundInstance(_endHitSoundName);
            _counterSound = soundModel.GetSoundInstance(_counterSoundName);

            // The new step runs after whatever Stop already did on entry. LazyAction defers
            // BuildStoppingAnimation until the action runs, so it sees the response current at
            // that Stop rather than the one current at construction.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
                new LazyAction(BuildStoppingAnimation));
        }

        private AbstractAction BuildStoppingAnimation()
        {
            // RespinStartedCounter is treated as one-based, so a counter of 2 selects Groups[1].
            // Without a started respin, respinRound stays null and the whole response is used.
            var responseSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            var respinRound = responseSpecGroup != null && responseSpecGroup.RespinStarted
                ? responseSpecGroup.Groups[responseSpecGroup.RespinStartedCounter - 1]
                : null;
            IEnumerable<SpecialSymbolGroup> godCollectSymbols, titanCollectSymbols;
            if (respinRound != null)
            {
                godCollectSymbols = GetSpecialSymbolsByMarker(respinRound, _godsCollectMarker).ToList();
                titanCollectSymbols = GetSpecialSymbolsByMarker(respinRound, _titansCollectMarker).ToList();
            }
            else
            {
                godCollectSymbols =
                    GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, _godsCollectMarker).ToList();
                titanCollectSymbols =
                    GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, _titansCollectMarker).ToList();
            }

            // With no positive collect count on either side, a zero-length action is returned and
            // the counters are never shown.
            if (!godCollectSymbols.Any(s => s.CollectCount > 0) && !titanCollectSymbols.Any(s => s.CollectCount > 0))
            {
                return new EmptyIntervalAction(0);
            }
            // From here on only positive counts remain; a null CollectCount compared with 0 is
            // false, so it is dropped as well.
            godCollectSymbols = godCollectSymbols.Where(s => s.CollectCount > 0);
            titanCollectSymbols = titanCollectSymbols.Where(s => s.CollectCount > 0);

            // Union yields all Gods symbols first and then the Titans symbols, so in the stagger
            // order every Gods flight starts before any Titans flight.
            IEnumerable<SpecialSymbolGroup> collectSymbols = godCollectSymbols.Union(titanCollectSymbols);

            var collectingActions = new List<AbstractAction>();
            var currentDelay = 0;
            var godsCounter = 0;
            var titanCounter = 0;

            foreach (var symbol in collectSymbols)
            {
                // Only the group's first position is used, and a null position falls back to 0.
                // The icon entity's current value description is captured here so it can be copied
                // later with the hide state.
                var entity = _reelsEngine.IconAnimationHelper.GetEntities(symbol.Positions[0] ?? 0).FirstOrDefault();
                var iconValueDescription = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);

                var movingSceneName = symbol.Type == _godsCollectMarker
                    ? _godsParticleScene
                    : _titansParticleScene;
                var movingScene = _sceneCache.GetScene(movingSceneName);
                movingScene.DrawOrder = 799;

                var holder = symbol.Type == _godsCollectMarker
                    ? _godsHolder
                    : _titansHolder;
                var textNode = symbol.Type == _godsCollectMarker
                    ? _godsCounterTextNode
                    : _titansCounterTextNode;
                // The start value is the side's running total before this symbol. For example,
                // Gods counts of 2 then 3 give count-ups 0→2 and then 2→5, each continuing from
                // the previous end.
                var currentTextValue = symbol.Type == _godsCollectMarker
                    ? godsCounter
                    : titanCounter;
                var endTextValue = currentTextValue + (symbol.CollectCount ?? 0);
                if (symbol.Type == _godsCollectMarker)
                {
                    godsCounter += symbol.CollectCount ?? 0;
                }
                else
                {
                    titanCounter += symbol.CollectCount ?? 0;
                }

                // Wrapped in LazyAction so the icon and holder positions are read when the flight
                // begins, after the stagger delay, and not while the sequence is being built.
                var flyingAction = new LazyAction(() =>
                {
                    var from = GetStartPosition(symbol.Positions[0] ?? 0);
                    var to = holder.TransformModel.WorldPosition;

                    return new InterpolateIntervalAction<Vector2D>()
                        .WithParameters(_particlesFlyDuration, from, to,
                            Vector2D.LinearInterpolation,
                            d => { movingScene.TransformModel.Position = d; });
                });
                var countIntervalAction = new InterpolateIntervalAction<int>().WithParameters(_delayStep,
                    currentTextValue,
                    endTextValue, MathHelper.LinearInterpolation,
                    d => textNode.Text = d.ToString());
                
                // Per symbol: wait its stagger delay, then run two branches in parallel. One
                // branch shows the particles and hides the icon value, flies, settles the
                // particles, replays the counter sound and counts up. The other branch waits for
                // the flight plus the lifetime, then detaches the particle scene and returns it to
                // the cache.
                collectingActions.Add(
                    new SequenceAction(
                        new EmptyIntervalAction(currentDelay),
                        new ParallelAction(
                            new SequenceAction(
                                new FuncIntervalAction(() =>
                                {
                                    _root.AddChild(movingScene);
                                    movingScene.StateMachine.SendEvent(new ParamEvent<string>(_particlesAnimState));
                                    // The component is removed and re-added with the hide state
                                    // rather than edited in place, and DirtyIconValue flags the
                                    // entity as changed.
                                    entity.RemoveComponent("IconValueDescription");
                                    entity.AddComponent("IconValueDescription", new IconValueDescription(
                                        iconValueDescription.ScenePath,
                                        iconValueDescription.ValueTextNodeId,
                                        iconValueDescription.NumberValue,
                                        iconValueDescription.PositionOnReels,
                                        _iconValueHideState));
                                    entity.AddComponent("DirtyIconValue", true);
                                }, true),
                                flyingAction,
                                new FuncIntervalAction(() =>
                                {
                                    movingScene.StateMachine.SendEvent(new ParamEvent<string>(_particlesDefaultState));
                                    // Stop before Play restarts the sound, so each arriving symbol
                                    // retriggers it even if the previous one is still playing.
                                    _counterSound.Stop();
                                    _counterSound.Play();
                                }, true),
                                countIntervalAction
                            ),
                            new SequenceAction(
                                new EmptyIntervalAction(_particlesFlyDuration + _particlesLifeTime),
                                new FuncIntervalAction(() =>
                                {
                                    _root.RemoveChild(movingScene);
                                    _sceneCache.PutScene(movingSceneName, movingScene);
                                }, true)
                            )
                        )
                    )
                );
                

                // For example, three symbols start at 0, 250 and 500 ms.
                currentDelay += _delayStep;
            }

            // This is the Gods total minus the Titans total. A nullable Sum never returns null, so
            // exactly one branch below applies. For example, Gods 5 and Titans 3 give 2, a Gods
            // win; Gods 1 and Titans 4 give -3, a Titans win.
            var endCollectIndex = godCollectSymbols.Sum(s => s.CollectCount) -
                                  titanCollectSymbols.Sum(s => s.CollectCount);
            var winShowStateName = string.Empty;
            var winHideStateName = string.Empty;
            var winShowState = (AbstractIntervalAction) null;
            var winHideState = (AbstractIntervalAction) null;
            var showDelay = 0;
            var hideDelay = 0;
            if (endCollectIndex > 0)
            {
                winShowStateName = _godsWinShowState;
                winHideStateName = _godsWinHideState;
                winShowState = _counterNode.StateMachine.FindStateById(_godsWinShowState)
                    .EnterAction as AbstractIntervalAction;
                winHideState = _counterNode.StateMachine.FindStateById(_godsWinHideState)
                    .EnterAction as AbstractIntervalAction;
            }
            if (endCollectIndex < 0)
            {
                winShowStateName = _titansWinShowState;
                winHideStateName = _titansWinHideState;
                winShowState = _counterNode.StateMachine.FindStateById(_titansWinShowState)
                    .EnterAction as AbstractIntervalAction;
                winHideState = _counterNode.StateMachine.FindStateById(_titansWinHideState)
                    .EnterAction as AbstractIntervalAction;
            }
            // On a tie, the hide step uses the counters' own hide state, and the final step sends
            // that same event again.
            if (endCollectIndex == 0)
            {
                winShowStateName = _nobodyWinShowState;
                winHideStateName = _counterHideState;
                winShowState = _counterNode.StateMachine.FindStateById(_nobodyWinShowState)
                                   .EnterAction as AbstractIntervalAction;
                winHideState = _counterNode.StateMachine.FindStateById(_counterHideState)
                                   .EnterAction as AbstractIntervalAction;
            }
            // The waits come from the states' enter actions. An enter action that is not an
            // interval action counts as a zero wait.
            showDelay = winShowState?.Duration ?? 0;
            hideDelay = winHideState?.Duration ?? 0;
            
            // There are five steps in order. First, reset and show the counters for the show
            // state's duration. Second, run every symbol action in parallel until the last
            // particle scene is removed. Third, show the win state, with the end hit after
            // _endHitDelay, and hold it for its duration plus _winShowDelay. Fourth, play the win
            // hide state for its duration. Fifth, send the counters hide event.
            return new SequenceAction(
                new ParallelAction(
                    new FuncIntervalAction(() =>
                    {
                        _godsCounterTextNode.Text = 0.ToString();
                        _titansCounterTextNode.Text = 0.ToString();
                        // Both result texts get the absolute difference, so -3 is shown as "3".
                        _godsResultTextNode.Text = Math.Abs(endCollectIndex ?? 0).ToString();
                        _titansResultTextNode.Text = Math.Abs(endCollectIndex ?? 0).ToString();
                        _counterNode.StateMachine.SendEvent(new ParamEvent<string>(_counterShowState));
                        _startHitSound.Stop();
                        _startHitSound.Play();
                    }, true),
                    new EmptyIntervalAction(((_counterNode.StateMachine.FindStateById(_counterShowState)
                                                  .EnterAction as AbstractIntervalAction)).Duration)
                ),
                new ParallelAction(collectingActions),
                new ParallelAction(
                    new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            _counterNode.StateMachine.SendEvent(new ParamEvent<string>(winShowStateName));
                        }, true),
                        new EmptyIntervalAction(_endHitDelay),
                        new FuncIntervalAction(() =>
                        {
                            _startHitSound.Stop();
                            _endHitSound.Stop();
                            _endHitSound.Play();
                        }, true)
                    ),
                    new EmptyIntervalAction(showDelay + _winShowDelay)
                ),
                new ParallelAction(new FuncIntervalAction(() =>
                    _counterNode.StateMachine.SendEvent(new ParamEvent<string>(winHideStateName)), true),
                    new EmptyIntervalAction(hideDelay)),
                new FuncIntervalAction(() => _counterNode.StateMachine.SendEvent(new ParamEvent<string>(_counterHideState)),
                    true)
            );
        }

        /// <summary>
        /// Fisher–Yates shuffle: walks from the last index down, swapping each slot with a random
        /// index at or below it. It works on a new list built from the Union, so the inputs keep
        /// their order. Empty or single-item input comes back unchanged.
        /// </summary>
        private IEnumerable<SpecialSymbolGroup> ShuffleCollectSymbols(IEnumerable<SpecialSymbolGroup> godCollectSymbols,
            IEnumerable<SpecialSymbolGroup> titanCollectSymbols)
        {
            var specialSymbols = godCollectSymbols.Union(titanCollectSymbols).ToList();
            int n = specialSymbols.Count;

            while (n > 1)
            {
                n--;
                int k = _random.Next(n + 1);
                var temp = specialSymbols[k];
                specialSymbols[k] = specialSymbols[n];
                specialSymbols[n] = temp;
            }

            return specialSymbols;
        }

        /// <summary>
        /// Drawable positions are added as offsets to the animated-icons holder's world position,
        /// giving a world coordinate comparable to the counter holder's WorldPosition that the
        /// flight targets.
        /// </summary>
        private Vector2D GetStartPosition(int positionOnReels)
        {
            var entityPosition = _reelsEngine.IconAnimationHelper.GetDrawablePosition(positionOnReels);
            var prizeHolderPosition = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
            return prizeHolderPosition + entityPosition;
        }

        /// <summary>
        /// The scene cache is disposed after base cleanup; the null-conditional call skips this
        /// when no cache was obtained.
        /// </summary>
        protected override void Deinitialize()
        {
            base.Deinitialize();

            _sceneCache?.Dispose();
        }
    }
}
