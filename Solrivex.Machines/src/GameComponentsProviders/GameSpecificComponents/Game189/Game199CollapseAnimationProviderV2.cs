/*
 * Runs the collapse phase of a slot spin: winning and exploded symbols animate and clear, the
 * remaining symbols on each reel drop down, and new symbols fall in from above. The constructor
 * installs one action sequence on the collapse state. BuildBangAction animates the winning
 * positions and starts the chain of scatter explosion levels in BuildScatterBangAction. After a
 * fixed wait, CollapseAction shifts the survivors down and drops the new symbols, while HideTexts
 * hides the win texts. The scatter levels append extra lines to the response's win lines, and that
 * is how CollapseAction learns which exploded cells to remove. The exploded-position,
 * collected-position and jelly-count state is shared across levels and collapse rounds, and it is
 * reset when the Accelerate state is entered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameStateMachine;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game199;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.Config;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game189
{
    internal class Game199CollapseAnimationProviderV2 : GameComponentProvider
    {
        private Node _gameNode;
        private readonly IIconEnumerator _iconEnumerator;
        private readonly IReelSoundModel _reelSoundModel;
        private readonly CollapsingGameConfig _gameConfig;
        private readonly CollapseReelsEngineV2 _reelsEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        /// <summary>
        /// When true, BuildBangAction restarts the "bang" sound and adds the win line sound to the
        /// animation phase.
        /// </summary>
        private readonly bool _playBangSound;
        /// <summary>
        /// When true, each collapse plays the "collapse" sound alongside the falling new symbols.
        /// </summary>
        private readonly bool _playCollapseSound;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// While fast spins are on, the per-symbol "anim" phase is skipped and the per-symbol fall
        /// stagger of new symbols drops to zero.
        /// </summary>
        private GameTimeAccelerationProvider _fastSpinsProvider;
        private Game162PayItemController _payItemController;

        private bool _skipBoxes = false;

        private IFlyActionHelper _flyActionHelper;
        /// <summary>
        /// Starts false and is reset to false on Accelerate entry. When true, every reel stop
        /// bounce plays the stop sound, new symbols fall with AnticipationDelay and longer gaps
        /// between reels, and anticipator scenes are shown.
        /// </summary>
        private bool _isAnticipationEnabled = false;
        private IHierarchicContentManager _slotContentManager;
        private BitmapTextNode _ways;
        private Node _fs_panel;
        private Game199Constants _customConfig;

        /// <summary>
        /// Reels whose stop sound has already played, so that without anticipation each reel plays
        /// it once. Cleared on Accelerate entry, EndCollapse exit and Stop exit.
        /// </summary>
        private List<int> _stopSoundReels = new List<int>();
        /// <summary>
        /// Positions already banged or exploded during the current collapse. BuildScatterBangAction
        /// skips these, so a cell caught by several blasts is animated and cleared only once.
        /// </summary>
        private List<int> _explodedPositions = new List<int>();

        /// <summary>
        /// Set false when a scatter level starts playing and true once its symbols are cleared.
        /// The next scatter level waits on it.
        /// </summary>
        private bool _isHideDone = true;
        /// <summary>
        /// Number of jelly positions collected so far this spin. Each newly collected jelly is
        /// shown in the holder "cell_{n}", with n equal to this count as it stood before that jelly
        /// was counted.
        /// </summary>
        private int _collectedJellies = 0;
        /// <summary>
        /// Positions whose one-time jelly clear step has already been built this spin. Every banged
        /// or exploded position is added, jelly or not, so no position builds the step twice before
        /// the next Accelerate.
        /// </summary>
        private List<int> _collectedPositions = new List<int>();

        /// <summary>
        /// Reusable shine scenes keyed by the scatter draw index. The constructor fills keys 2, 3
        /// and 4 with three scenes each. A scene leaves the pool when an explosion action is built
        /// and returns after that explosion's shine has been shown.
        /// </summary>
        private Dictionary<int, List<Node>> _shinePool = new Dictionary<int, List<Node>>();

        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Resolves the controller from the container on first access and caches it in the
        /// protected field.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if(_totalWinController == null)
                {
                    _totalWinController = Container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        /// <summary>
        /// Collects the services and scene nodes it needs and fills the shine pool. It then wires
        /// the collapse enter action and the reset and stop-sound handlers onto the game state
        /// machine and reels engine. The game config and engine are cast to their collapsing types,
        /// so a container holding other types makes construction throw.
        /// </summary>
        public Game199CollapseAnimationProviderV2(ServiceContainer container, IHierarchicContentManager slotContentManager, bool playBangSound, bool playCollapseSound, bool useWinTexts = false)
            : base(container)
        {
            _customConfig = container.GetService<Game199Constants>();
            _slotContentManager = slotContentManager;
            _flyActionHelper = container.GetService<IFlyActionHelper>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameConfig = (CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig;
            _reelsEngine = (CollapseReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _iconAnimationHelper = _reelsEngine.IconAnimationHelper;
            _playBangSound = playBangSound;
            _playCollapseSound = playCollapseSound;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _ways = _gameNode.FindById<BitmapTextNode>("ways");
            _fs_panel = _gameNode.FindById("fs_panel");
            // Three scenes per key are loaded up front, so up to three simultaneous explosions of
            // the same scatter type can run without loading a new scene.
            _shinePool.Add(2, new List<Node>());
            _shinePool.Add(3, new List<Node>());
            _shinePool.Add(4, new List<Node>());
            for (int i = 0; i<3; i++)
            {
                var shine2 = _slotContentManager.Load<Node>(string.Format("feature_scatter{0}_shine.scene", 2));
                var shine3 = _slotContentManager.Load<Node>(string.Format("feature_scatter{0}_shine.scene", 3));
                var shine4 = _slotContentManager.Load<Node>(string.Format("feature_scatter{0}_shine.scene", 4));
                _shinePool[2].Add(shine2);
                _shinePool[3].Add(shine3);
                _shinePool[4].Add(shine4);
            }

            // The pay item controller is resolved only when win texts are requested and stays null
            // otherwise.
            if (useWinTexts)
            {               
                _payItemController = container.GetService<Game162PayItemController>();
            }

            // Fly paths follow a Hermite curve. Its first control point lies two symbol heights
            // below the start and its second lies two symbol heights above the end. Only the Y
            // parts of the control points are set, and X is 0.
            _flyActionHelper.InterpolationFunction = (start, end, value) =>
            {
                var controlTop = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 2;
                var controlBottom = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 2;
                return Vector2D.HermiteInterpolation(new Vector2D(0, controlTop), start, end, new Vector2D(0, controlBottom), value);
            };

            // Each collapse round runs this sequence: build and play the bang on the current win
            // lines, wait 690, then run the fall and the win text hiding in parallel, then hold
            // until the engine reports SlotCollapsed. The lazy actions build their trees only when
            // reached, so they read the response as it is at that moment.
            _gameStateMachine.CollapseState.EnterAction = new SequenceAction(
                new LazyAction(() => BuildBangAction(_gameStateMachine.CurrentResponse.WinLines)), // bang on winline
                new EmptyIntervalAction(690),
                new ParallelAction(
                    new LazyAction(() => CollapseAction(_gameStateMachine.CurrentResponse)),
                    new LazyAction(() => HideTexts())
                ),
                new ConditionIntervalAction(_reelsEngine.SlotCollapsed).WithDuration(-1)
            );

            // A new spin clears all per-spin collapse state, including the jelly count. Cell
            // holders and collected positions therefore start from zero again.
            _gameStateMachine.Accelerate.Entered += () =>
            {
                _explodedPositions.Clear();
                _isAnticipationEnabled = false;
                _stopSoundReels.Clear();
                _collectedJellies = 0;
                _collectedPositions.Clear();
            };
            // After a collapse ends, the exploded positions and the per-reel stop sounds are
            // cleared so that the next collapse round starts fresh. Collected jellies are kept.
            _gameStateMachine.EndCollapseState.Exited += () =>
            {
                _explodedPositions.Clear();
                _stopSoundReels.Clear();
            };
            _gameStateMachine.Stop.Exited += () =>
            {
                _stopSoundReels.Clear();
            };

            // Fires when an entity on reel i changes direction while stopping. With anticipation
            // every such event restarts the stop sound. Otherwise only the first event per reel
            // does, tracked through _stopSoundReels.
            _reelsEngine.EntityDirectionChanged += (i, i1) =>
            {
                if(_isAnticipationEnabled)
                {
                    _reelSoundModel.StopReelSound.Stop();
                    _reelSoundModel.StopReelSound.Play();
                }
                else if (!_stopSoundReels.Contains(i))
                {
                    _reelSoundModel.StopReelSound.Stop();
                    _reelSoundModel.StopReelSound.Play();
                    _stopSoundReels.Add(i);
                }
            };
        }

        /// <summary>
        /// Builds one parallel action that switches the nodes win_text_stm_0 through
        /// win_text_stm_35 to "hide". The nodes are looked up while the action is built, and their
        /// states change only when it plays.
        /// </summary>
        private Pulse.Actions.AbstractAction HideTexts()
        {
            var action = new List<Pulse.Actions.AbstractAction>();
            for (int i = 0; i < 36; i++)
            {
                var jelly = _gameNode.FindById(string.Format("win_text_stm_{0}", i));
                action.Add(new FuncIntervalAction(() =>
                {
                    jelly.StateMachine.SwitchToState("hide");
                }, true));
            }
            return new ParallelAction(action);
        }

        /// <summary>
        /// Builds one collapse round from the spin's InternalCollapsingSpecGroup: update the ways
        /// label, shift the surviving symbols down, drop the new symbols, then advance the group's
        /// counter and wait the round delay. A response without that group yields an empty action.
        /// </summary>
        private AbstractAction CollapseAction(ISpinResponse response)
        {
            var group = response.AdditionalData as InternalCollapsingSpecGroup;
            if (group != null)
            {
                List<AbstractAction> iterationActions = new List<AbstractAction>();

                // The cells to remove are the response's current win lines, including any lines
                // BuildScatterBangAction appended for exploded cells. If those are empty, the
                // round's own win lines are used, and with neither the list is empty. This must be
                // read before WinLines is overwritten below.
                var bangPositions = response.WinLines.Count > 0 ? response.WinLines.GetPositions() : group.CurrentRound.WinLines?.GetPositions() ?? new List<int>();
                // The shift of surviving symbols is deferred until the action plays. This lets the
                // bang and closure steps clear the removed cells first.
                var fallCurrentReelsAction = new FuncIntervalAction(() => FallDownCurrentReels(bangPositions), false);
                // This is built immediately, not lazily, so any anticipation sound and anticipator
                // scenes in FallDownNewReels start as soon as this collapse action is built.
                var fallReelAction = FallDownNewReels(group.CurrentRound.Positions, group.CurrentRound.NewReels);

                // The response now carries the round's win lines and special groups. The next
                // collapse round's bang, and the ways label below, read these values.
                response.WinLines = group.CurrentRound.WinLines ?? new List<Line>();
                response.SpecialSymbolGroups = group.CurrentRound.SpecialSymbolGroups ?? new List<SpecialSymbolGroup>();

                AbstractAction collapseSoundAction = new EmptyIntervalAction(0);
                if(_playCollapseSound)
                {
                    collapseSoundAction = new PlaySoundAction(_reelSoundModel.GetSoundInstance("collapse"));
                }

                // When it plays, it shows the totalWaysCount group's CollectCount in the ways
                // label. The groups were replaced from the round just above, so the label reflects
                // the new grid.
                iterationActions.Add(new FuncIntervalAction(() => {
                    if(_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null 
                        && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == ("totalWaysCount")))
                    {
                        var count = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        .FirstOrDefault(g => g.Type == ("totalWaysCount")).CollectCount.Value;
                        _ways.Text = count.ToString();
                    }
                }, true));
                // Survivors move down first, then the new symbols and the collapse sound run
                // together. The new symbols fall into cells that the shift has already vacated.
                iterationActions.Add(new SequenceAction(
                    fallCurrentReelsAction,
                    new ParallelAction(
                        fallReelAction,
                        collapseSoundAction
                    )
                ));
                // The counter is incremented only after every fall has been started, just before
                // the round delay.
                iterationActions.Add(new FuncIntervalAction(() => group.CollapsingCounter++, true));
                iterationActions.Add(new EmptyIntervalAction(_gameConfig.RegularSpinCollapsingConfig.CollapsingParameters.RoundFallingStartDelay));
                return new SequenceAction(iterationActions);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds the bang for the given win lines in three phases. First, each winning symbol
        /// plays "anim", with the win line sound. Next, all symbols play "collapse" together with
        /// the level-0 scatter glow and the chain of explosion levels. Last, every banged cell is
        /// cleared from the entity cache. With no win lines nothing is built, scatter explosions
        /// included.
        /// </summary>
        private Pulse.Actions.AbstractAction BuildBangAction(List<ReelEngine.NetAPI.Line> winLines)
        {
            if(!winLines.Any()) return new EmptyIntervalAction(0);
            var positions = winLines.GetPositions();

            var bangActions = new List<AbstractAction>();
            var chainActions = new List<AbstractAction>();

            // Explosion groups whose SymbolId is 0 form the first explosion level. Their scatter
            // symbols get the glow and collapse animation here, and deeper levels are reached
            // through BuildScatterBangAction.
            var scatterGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == ("explosion")
                                                                                                    && g.SymbolId == 0).ToList();
            var jellyGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == ("JellyFeature"));
            var payGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == ("Payout"));

            if(_playBangSound)
            {
                // The provider builds its actions for the first win line with "anim". Its regular
                // line sound is used when set, and otherwise its wild line sound.
                var actionProvider = Container.GetService<IWinLineActionProvider>();
                actionProvider.CreateActions(winLines.FirstOrDefault(), "anim");
                var sound = actionProvider.WinLineRegularSoundAction ?? actionProvider.WinLineWildSoundAction;

                string bangSoundName = "bang";
                // Stopping before playing restarts the bang sound, even if it is still playing
                // from an earlier round.
                var bangSoundAction1 = 
                    new SequenceAction(
                        new StopSoundAction(_reelSoundModel.GetSoundInstance(bangSoundName)),
                        new PlaySoundAction(_reelSoundModel.GetSoundInstance(bangSoundName))
                    );
                bangActions.Add(bangSoundAction1);
                if(sound != null)
                    chainActions.Add(sound);
            }

            var closuresActions = new List<AbstractAction>();
            // Each winning position adds one step to each of three lists: its "anim" step to
            // chainActions, its collapse and jelly/pay step to bangActions, and its cache clearing
            // step to closuresActions. Every position is also marked exploded, so later explosion
            // levels skip it.
            foreach (var closurePosition in positions)
            {
                // The jelly count is captured before this position may increment it. Example: with
                // two jellies already collected, this position's holder is "cell_2" and the count
                // becomes 3.
                int collectedCounter = _collectedJellies;
                _explodedPositions.Add(closurePosition);

                var collapseDuration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "collapse");
                var animDuration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "anim");
                chainActions.Add(
                    new ParallelAction(
                        new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "anim", true), false),
                        new EmptyIntervalAction(animDuration)
                    )
                );

                var holder = _gameNode.FindById(string.Format("cell_{0}", collectedCounter));
                // A jelly is counted only the first time its position is seen this spin.
                if(!_collectedPositions.Contains(closurePosition) 
                    && jellyGroup.Positions.Contains(closurePosition))
                {
                    _collectedJellies ++;                                             
                }

                Tuple<AbstractAction, AbstractAction> upDownAction = new Tuple<AbstractAction, AbstractAction>(new EmptyIntervalAction(0), new EmptyIntervalAction(0));

                var clearActions = new List<AbstractAction>();
                clearActions.Add(new EmptyIntervalAction(0));

                // The jelly clear step is built only for a position not yet collected. A cell
                // banged again in a later round adds only the leading empty action.
                if(!_collectedPositions.Contains(closurePosition))
                {
                    clearActions.Add(new FuncIntervalAction(() => {
                        // The cell holder is shown only for jelly positions whose captured count
                        // is at most 11 and whose "cell_{n}" node exists.
                        if(jellyGroup.Positions.Contains(closurePosition) && collectedCounter <= 11 && holder != null)
                        {
                            holder.StateMachine.SwitchToState("anim");
                            _reelSoundModel.GetSoundInstance("jelley_show").Stop();
                            _reelSoundModel.GetSoundInstance("jelley_show").Play();
                        }                                                                   
                    }, true));
                    _collectedPositions.Add(closurePosition);
                }

                // The branch lasts at least the icon's "collapse" duration. Inside it, the icon
                // and any jelly node start "collapse", and after JellyCollectionDelay the pay text
                // shows. The upDownAction pair is two empty actions, so the jelly clear step
                // follows right away.
                bangActions.Add(
                    new ParallelAction(
                        new SequenceAction(
                                new FuncIntervalAction(() => {
                                    _iconAnimationHelper.StartAnimOnIcon(closurePosition, "collapse", true);
                                    if(jellyGroup.Positions.Contains(closurePosition))
                                    {
                                        _gameNode.FindById(string.Format("jelly_{0}", closurePosition)).StateMachine.SwitchToState("collapse");
                                    }
                                }, false),
                                new EmptyIntervalAction(_customConfig.JellyCollectionDelay),
                                new FuncIntervalAction(() => {
                                    // For a paying position, the win at the same index in
                                    // PositionsWin is formatted into every "icon_text_{d}" node
                                    // under prizeTextRender, where d is the stopped symbol's draw
                                    // index. The position's win text node then switches to
                                    // "anim_{d}".
                                    if(payGroup.Positions.Contains(closurePosition))
                                    {
                                        var soundDrawIndex = _reelsEngine.GetReelStopedEntities(closurePosition).First()
                                            .Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                        var textHolder = _gameNode.FindById(string.Format("win_text_stm_{0}", closurePosition));
                                        var currentPosWin = (double)payGroup.PositionsWin[payGroup.Positions.IndexOf(closurePosition)];
                                        var prizeTextRender = _gameNode.FindById("prizeTextRender").FindAllById<BitmapTextNode>(string.Format("icon_text_{0}", soundDrawIndex));
                                        foreach (var prizeTextNode in prizeTextRender)
                                        {
                                            prizeTextNode.Text =  NumberFormatter.FormatLongCoins1K(currentPosWin, false);
                                        }
                                        textHolder.StateMachine.SwitchToState(string.Format("anim_{0}", soundDrawIndex));
                                    }
                                }, false),
                                new ParallelAction(
                                    upDownAction.Item1, // start up
                                    new FuncIntervalAction(() => {}, true)
                                ),
                                new ParallelAction(
                                    upDownAction.Item2, // start down
                                    new SequenceAction(clearActions)
                                )
                        ),
                        new EmptyIntervalAction(collapseDuration)
                    )
                );

                // In fast spins the list is reset after every position, so it ends up as one empty
                // action and the whole anim phase, win line sound included, is skipped.
                if(_fastSpinsProvider.IsFastSpinsEnabled)
                {
                    chainActions = new List<AbstractAction>();
                    chainActions.Add(new EmptyIntervalAction(0));
                }

                // When it plays, it hides and detaches the cell's animation and sound entities. It
                // then takes the icon helper's entities out of the cache and stops their
                // "collapse" animation, so the cell is empty before the survivors shift down.
                closuresActions.Add(
                    new FuncIntervalAction(() =>
                        {
                            var line = _iconAnimationHelper.GetLineIndex(closurePosition);
                            var reel = _iconAnimationHelper.GetReelIndex(closurePosition);
                            var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reel, line);
                            entities.ForEach(e =>
                            {
                                _reelsEngine.HideAnimEntity(e);
                                e.RemoveComponent("AccelerationInterpolate");
                            });
                            entities = _reelsEngine.EntityCacheHolder.GetSoundEntities(reel, line);
                            entities.ForEach(e =>
                            {
                                _reelsEngine.HideSoundEntity(e);
                                e.RemoveComponent("AccelerationInterpolate");
                            });
                            entities = _iconAnimationHelper.GetEntities(closurePosition);
                            entities.ForEach(e =>
                            {
                                _reelsEngine.EntityCacheHolder.RemoveEntity(reel, line, e);
                                _iconAnimationHelper.StopAnimOnEntity(e, "collapse", true);
                            });
                        }, true)
                );
            }

            var scatterActions = new List<AbstractAction>();
            var scatterAnimActions = new List<AbstractAction>();
            scatterActions.Add(new EmptyIntervalAction(0));
            scatterAnimActions.Add(new EmptyIntervalAction(0));
            // The explosion chain starts at level 0 here. Each level-0 group's scatter symbol also
            // glows for GlowDuration and then starts its own "collapse" animation, in parallel
            // with the chain.
            if(scatterGroups != null && scatterGroups.Any())
            {
                scatterActions.Add(BuildScatterBangAction(winLines, 0));
                foreach(var scatterGroup in scatterGroups)
                {
                    var glowActions = new List<AbstractAction>();
                    glowActions.Add(new EmptyIntervalAction(0));
                    // A group's own scatter position is the first value in PreviousPositions, and
                    // the nullable value is read directly.
                    var scatterPosition = scatterGroup.PreviousPositions.FirstOrDefault().Value;
                    var scatterEntity = _reelsEngine.GetReelStopedEntities(scatterPosition).FirstOrDefault();
                    glowActions.Add(new FuncIntervalAction(() => _reelsEngine.StartAnimation(scatterEntity, "glow"), true));
                    glowActions.Add(new EmptyIntervalAction(_customConfig.GlowDuration));
                    glowActions.Add(new FuncIntervalAction(() => _reelsEngine.StartAnimation(scatterEntity, "collapse"), true));
                    scatterAnimActions.Add(new SequenceAction(glowActions));
                }
            }

            // The three phases run in order. All anim steps finish, then the bangs, scatter glows
            // and explosion levels run together, and only after they all end are the cells
            // cleared.
            return new SequenceAction(
                            new ParallelAction(chainActions),
                            new SequenceAction(
                                new ParallelAction(
                                    new ParallelAction(bangActions),
                                    new ParallelAction(scatterAnimActions),
                                    new ParallelAction(scatterActions)
                                )
                            ),
                            new ParallelAction(closuresActions)
                    );
        }

        /// <summary>
        /// Builds explosion level counter for the groups of type "explosion" whose SymbolId equals
        /// it. The next level is built by recursion before anything plays, so every level's
        /// exploded positions and extra win lines are settled once the whole chain is built. Each
        /// level resets _isHideDone and starts its blasts. The next level waits for _isHideDone,
        /// which becomes true once any of this level's clear steps has run.
        /// </summary>
        private Pulse.Actions.AbstractAction BuildScatterBangAction(List<ReelEngine.NetAPI.Line> winLines, int counter)
        {
            // The recursion stops at the first level with no matching group and returns an empty
            // action.
            if(_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == ("explosion")
                                                                                                    && g.SymbolId == counter)) return new EmptyIntervalAction(0);

            var bangActions = new List<AbstractAction>();
            var scatterGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == ("explosion")
                                                                                                    && g.SymbolId == counter).ToList();            
            var jellyGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == ("JellyFeature"));
            var payGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == ("Payout"));

            foreach(var scatterGroup in scatterGroups)
            {
                // CollectCount selects the shine's "bang_{n}" state.
                var explosionType = scatterGroup.CollectCount;
                var scatterGroupPosition = scatterGroup.PreviousPositions.FirstOrDefault().Value;

                // The draw index of the symbol at the group's own position is both the shine pool
                // key and the scene number used when a new shine has to be loaded.
                var scatterId = _reelsEngine.GetReelStopedEntities(scatterGroupPosition).FirstOrDefault()
                    .Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                var scatterLine = _reelsEngine.GetLineByPosition(scatterGroupPosition);
                var scatterReel = _reelsEngine.GetReelByPosition(scatterGroupPosition);   

                var scatterPositions = new List<int>();
                // Cells in the blast that hold a symbol with draw index 1 to 4, other than the
                // group's own position, are collected here. They glow instead of being removed,
                // and they are not marked exploded, so a later level can still include them.
                foreach(var scatterPos in scatterGroup.Positions)
                {
                    var lIndex = _iconAnimationHelper.GetLineIndex(scatterPos.Value);
                    var rIndex = _iconAnimationHelper.GetReelIndex(scatterPos.Value);
                    var entity = _reelsEngine.GetReelStopedEntities(rIndex, lIndex, false).FirstOrDefault();
                    var drawIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    if(drawIndex > 0 && drawIndex < 5 && scatterPos.Value != scatterGroupPosition)
                    {
                        scatterPositions.Add(scatterPos.Value);
                    }
                }

                // closure holds every blast cell not yet exploded and gets animated.
                // onlyScatterPositions leaves out the glowing cells and marks the rest as
                // exploded.
                var closure = scatterGroup.Positions.Where(p => !_explodedPositions.Contains(p.Value)).Select(p => p.Value).ToList();
                var onlyScatterPositions = scatterGroup.Positions.Where(p => !_explodedPositions.Contains(p.Value) 
                                                                                                    && !scatterPositions.Contains(p.Value)).Select(p => p.Value).ToList();
                _explodedPositions.AddRange(onlyScatterPositions);
                // The removed cells are carried in a Line with SymbolId 1. Added to the response's
                // win lines, it makes CollapseAction remove these cells.
                var fakeLine = new ReelEngine.NetAPI.Line();
                fakeLine.IconsIndexes = onlyScatterPositions;
                fakeLine.SymbolId = 1;

                var chainActions = new List<AbstractAction>();
                var clearChainActions = new List<AbstractAction>();

                // Level 0 waits ShineStartDelay plus GlowDuration before its blast, and later
                // levels wait only GlowDuration. Example: with ShineStartDelay 200 and
                // GlowDuration 500, level 0 waits 700 and each later level waits 500.
                int tmpdelay = counter == 0 ? _customConfig.ShineStartDelay + _customConfig.GlowDuration
                                                                                                : _customConfig.GlowDuration;
                foreach (var closurePosition in closure)
                {
                    var closureActions = new List<AbstractAction>();
                    var lineIndex = _iconAnimationHelper.GetLineIndex(closurePosition);
                    var reelIndex = _iconAnimationHelper.GetReelIndex(closurePosition);
                    var entity = _reelsEngine.GetReelStopedEntities(reelIndex, lineIndex, false).FirstOrDefault();
                    var drawIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    // The same draw index test as above: such cells only start a "glow" after the
                    // delay and stay in place.
                    if(drawIndex > 0 && drawIndex < 5 && closurePosition != scatterGroupPosition)
                    {
                        closureActions.Add(new EmptyIntervalAction(tmpdelay));
                        closureActions.Add(new FuncIntervalAction(() => 
                        _iconAnimationHelper.StartAnimOnIcon(closurePosition, "glow", false), true));
                    }
                    else
                    {
                        // A removed cell keeps its step alive for at least its "hide" animation
                        // duration.
                        var animDelay = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "hide");

                        // Jelly counting and the one-time clear step work as in BuildBangAction,
                        // with the count captured before this cell may increment it.
                        int closureCollection = _collectedJellies;
                        var holder = _gameNode.FindById(string.Format("cell_{0}", closureCollection));
                        if(!_collectedPositions.Contains(closurePosition) 
                            && jellyGroup.Positions.Contains(closurePosition))
                        {
                            _collectedJellies ++;                                             
                        }

                        Tuple<AbstractAction, AbstractAction> upDownAction = new Tuple<AbstractAction, AbstractAction>(new EmptyIntervalAction(0), new EmptyIntervalAction(0));

                        var clearActions = new List<AbstractAction>();
                        clearActions.Add(new EmptyIntervalAction(0));

                        if(!_collectedPositions.Contains(closurePosition))
                        {
                            clearActions.Add(new FuncIntervalAction(() => {
                                if(jellyGroup.Positions.Contains(closurePosition) && closureCollection <= 11 && holder != null)
                                {
                                    holder.StateMachine.SwitchToState("anim");
                                    _reelSoundModel.GetSoundInstance("jelley_show").Stop();
                                    _reelSoundModel.GetSoundInstance("jelley_show").Play();
                                }                                    
                            }, true));
                            _collectedPositions.Add(closurePosition);
                        }

                        // The group's own scatter plays its "hide" animation through the icon
                        // helper. Other removed cells are switched to "hide" directly on their
                        // stopped entity, which was fetched while the action was built.
                        if(closurePosition == scatterGroupPosition)
                        {
                            closureActions.Add(
                                new SequenceAction(
                                    new EmptyIntervalAction(tmpdelay),
                                    new ParallelAction(
                                        new SequenceAction(
                                                new FuncIntervalAction(() => {
                                                    _iconAnimationHelper.StartAnimOnIcon(closurePosition, "hide", true);
                                                    if(jellyGroup.Positions.Contains(closurePosition))
                                                    {
                                                        _gameNode.FindById(string.Format("jelly_{0}", closurePosition)).StateMachine.SwitchToState("hide");
                                                    }
                                                                                        
                                                    if(payGroup.Positions.Contains(closurePosition))
                                                    {
                                                        var soundDrawIndex = _reelsEngine.GetReelStopedEntities(closurePosition).First()
                                                            .Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                                        var holder1 = _gameNode.FindById(string.Format("win_text_stm_{0}", closurePosition));
                                                        var currentPosWin = (double)payGroup.PositionsWin[payGroup.Positions.IndexOf(closurePosition)];
                                                        var prizeTextRender = _gameNode.FindById("prizeTextRender").FindAllById<BitmapTextNode>(string.Format("icon_text_{0}", soundDrawIndex));
                                                        foreach (var prizeTextNode in prizeTextRender)
                                                        {
                                                            prizeTextNode.Text =  NumberFormatter.FormatLongCoins1K(currentPosWin, false);
                                                        }
                                                        holder1.StateMachine.SwitchToState(string.Format("anim_{0}", soundDrawIndex));
                                                    }
                                                }, false),
                                                new ParallelAction(
                                                    upDownAction.Item1, // start up
                                                    new FuncIntervalAction(() => {}, true)
                                                ),
                                                new ParallelAction(
                                                    upDownAction.Item2, // start down
                                                    new SequenceAction(clearActions)
                                                )
                                        ),
                                        new EmptyIntervalAction(animDelay)
                                    )
                                )
                            );
                        }
                        else
                        {
                            closureActions.Add(
                                new SequenceAction(
                                    new EmptyIntervalAction(tmpdelay),
                                    new ParallelAction(
                                        new SequenceAction(
                                                new FuncIntervalAction(() => {
                                                    _reelsEngine.SwitchIconToState(entity, "hide");
                                                    if(jellyGroup.Positions.Contains(closurePosition))
                                                    {
                                                        _gameNode.FindById(string.Format("jelly_{0}", closurePosition)).StateMachine.SwitchToState("hide");
                                                    }
                                                                                        
                                                    if(payGroup.Positions.Contains(closurePosition))
                                                    {
                                                        var soundDrawIndex = _reelsEngine.GetReelStopedEntities(closurePosition).First()
                                                            .Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                                        var holder1 = _gameNode.FindById(string.Format("win_text_stm_{0}", closurePosition));
                                                        var currentPosWin = (double)payGroup.PositionsWin[payGroup.Positions.IndexOf(closurePosition)];
                                                        var prizeTextRender = _gameNode.FindById("prizeTextRender").FindAllById<BitmapTextNode>(string.Format("icon_text_{0}", soundDrawIndex));
                                                        foreach (var prizeTextNode in prizeTextRender)
                                                        {
                                                            prizeTextNode.Text =  NumberFormatter.FormatLongCoins1K(currentPosWin, false);
                                                        }
                                                        holder1.StateMachine.SwitchToState(string.Format("anim_{0}", soundDrawIndex));
                                                    }
                                                }, false),
                                                new ParallelAction(
                                                    upDownAction.Item1, // start up
                                                    new FuncIntervalAction(() => {}, true)
                                                ),
                                                new ParallelAction(
                                                    upDownAction.Item2, // start down
                                                    new SequenceAction(clearActions)
                                                )
                                        ),
                                        new EmptyIntervalAction(animDelay)
                                    )
                                )
                            );
                        }
                    }
                    // Each clear step sets _isHideDone true when it plays, which releases the next
                    // level's ConditionAction. Glowing scatters are left in place, so their clear
                    // step only sets the flag.
                    if(drawIndex > 0 && drawIndex < 5 && closurePosition != scatterGroupPosition)
                    {
                        clearChainActions.Add(new FuncIntervalAction(() => _isHideDone = true, true));
                    }
                    else
                    {
                        // Clears the cell the same way as the bang closures, but stops the "hide"
                        // animation, and then releases the next level.
                        clearChainActions.Add(
                            new FuncIntervalAction(() => {
                                var line = _iconAnimationHelper.GetLineIndex(closurePosition);
                                var reel = _iconAnimationHelper.GetReelIndex(closurePosition);
                                var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reel, line);
                                entities.ForEach(e =>
                                {
                                    _reelsEngine.HideAnimEntity(e);
                                    e.RemoveComponent("AccelerationInterpolate");
                                });
                                entities = _reelsEngine.EntityCacheHolder.GetSoundEntities(reel, line);
                                entities.ForEach(e =>
                                {
                                    _reelsEngine.HideSoundEntity(e);
                                    e.RemoveComponent("AccelerationInterpolate");
                                });
                                entities = _iconAnimationHelper.GetEntities(closurePosition);
                                entities.ForEach(e =>
                                {
                                    _reelsEngine.EntityCacheHolder.RemoveEntity(reel, line, e);
                                    _iconAnimationHelper.StopAnimOnEntity(e, "hide", true);
                                });
                                _isHideDone = true;
                            }, true)
                        );
                    }
                    // Each cell's steps run as their own sequence, and all cells of the group run
                    // in parallel.
                    chainActions.Add(new SequenceAction(closureActions)); // chain
                }

                // The delay is chosen when the action is built. It is BangStartDelay if the
                // response already has win lines, earlier levels' removed-cell lines included, and
                // BangStartNoWinDelay otherwise.
                var bangStartDelay = _gameStateMachine.CurrentResponse.WinLines.Any()
                    ? _customConfig.BangStartDelay
                    : _customConfig.BangStartNoWinDelay;

                // A group whose blast removes no new cells adds no line.
                if(fakeLine.IconsIndexes.Any())
                {
                    _gameStateMachine.CurrentResponse.WinLines.Add(fakeLine);
                }

                Node _sparkle;
                // The scene is taken out of the pool while the action is built. Several groups of
                // the same scatter type in one chain therefore get distinct scenes, and a new
                // scene is loaded when the pool is empty.
                if(_shinePool[scatterId].Any())
                {
                    _sparkle = _shinePool[scatterId].First();
                }
                else
                {
                    _sparkle =
                        _slotContentManager.Load<Pulse.Scene.Node>(string.Format("feature_scatter{0}_shine.scene", scatterId));
                }
                _shinePool[scatterId].Remove(_sparkle);

                // The group's blast and the shine run in parallel. After bangStartDelay all cell
                // steps run, then all clear steps. After tmpdelay the shine appears, and after a
                // further ShineStopDelay it is removed.
                bangActions.Add(
                        new SequenceAction(
                                new ParallelAction(
                                    new SequenceAction(
                                        new EmptyIntervalAction(bangStartDelay),
                                        new SequenceAction(
                                            new ParallelAction(chainActions),
                                            new ParallelAction(clearChainActions)
                                        )
                                    ),
                                    new SequenceAction(
                                        new EmptyIntervalAction(tmpdelay),
                                        new FuncIntervalAction(() => { // Add shine
                                            // The shine is placed at the scatter's cell, at reel
                                            // times symbol width and line times symbol height,
                                            // inside "shine_holder". Its "bang_{n}" state starts
                                            // and the scatter_bang sound restarts.
                                            _gameNode.FindById("shine_holder")
                                                .AddChild(_sparkle);
                                            _sparkle.TransformModel.Position = 
                                                new Pulse.Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * scatterReel,
                                                                        _reelsEngine.ReelConfig.SymbolSize.Y* scatterLine);
                                            _sparkle.StateMachine.SwitchToState(string.Format("bang_{0}", explosionType));
                                            _reelSoundModel.GetSoundInstance("scatter_bang").Stop();
                                            _reelSoundModel.GetSoundInstance("scatter_bang").Play();
                                        }, true),
                                        new EmptyIntervalAction(_customConfig.ShineStopDelay),
                                        new FuncIntervalAction(() => { // Remove
                                            // Resetting the state and detaching the scene before
                                            // returning it lets the next explosion reuse it from a
                                            // clean state.
                                            _reelSoundModel.GetSoundInstance("scatter_bang").Stop();
                                            _sparkle.StateMachine.SwitchToState("default");
                                            _sparkle.Parent.RemoveChild(_sparkle);
                                            _shinePool[scatterId].Add(_sparkle);
                                        }, true)
                                    )
                                )
                            )
                    );
            }

            // _isHideDone is set false when this level starts, so the next level's condition waits
            // for one of this level's clear steps. Without the reset, the flag left from the
            // previous level would release the next level at once.
            var parallel = new SequenceAction(
                    new FuncIntervalAction(() => _isHideDone = false, true),
                    new ParallelAction(
                        new ParallelAction(bangActions),
                        new SequenceAction(
                            new ConditionAction(() => _isHideDone),
                            new SequenceAction(BuildScatterBangAction(winLines, ++counter))
                        )
                    ));

            return parallel;
        }

        /// <summary>
        /// Drops a new symbol into each listed position, with newReels holding the draw index at
        /// the same index. The reels run in parallel, each waiting for the symbols on earlier reels
        /// and then dropping its own one by one. A final step resets the engine's hidden entities.
        /// </summary>
        private AbstractAction FallDownNewReels(List<int> positions, List<int> newReels)
        {
            var fallReelActions = new List<AbstractAction>();
            var allAnticipations = new List<AbstractAction>(){new EmptyIntervalAction(0)};
            for (int reel = 0; reel < _reelsEngine.InternalConfig.ReelCount; reel++) // big sound start
            {
                var currentReel = reel;
                var reelPositions = positions.Where(p => _reelsEngine.GetReelByPosition(p) == currentReel).ToList();

                // The accelerator sound and anticipator scenes start while this action is built,
                // not when it plays. Only the scene's state change waits for play.
                if(_isAnticipationEnabled && reelPositions.Any())
                {                        
                    _reelSoundModel.GetSoundInstance("accelerator").Stop();
                    _reelSoundModel.GetSoundInstance("accelerator").Play();
                    var anticipationScene =
                        _slotContentManager.Load<Pulse.Scene.Node>("anticipator_collapse.scene");
                    var holder = _gameNode.FindById(string.Format("anticipation_collapse_{0}", reel));
                    holder.AddChild(anticipationScene);

                    var blockGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ? null :
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "remainBlocks");
                    var boxCountOnTopReel = blockGroup == null ? 0 : 
                        blockGroup.Positions.Where(p => _reelsEngine.GetReelByPosition(p.Value) == currentReel && _reelsEngine.GetLineByPosition(p.Value) < 2
                        && blockGroup.Positions.Any(bp => _reelsEngine.GetReelByPosition(bp.Value) == currentReel && _reelsEngine.GetLineByPosition(bp.Value) == 0)).Count();

                    allAnticipations.Add(new FuncIntervalAction(() => anticipationScene.StateMachine.SwitchToState(string.Format("anim_{0}", boxCountOnTopReel + 1)), true));
                }
            }

            fallReelActions.Add(new ParallelAction(allAnticipations));

            var actions = new List<AbstractAction>();

            for (int reel = 0; reel < _reelsEngine.InternalConfig.ReelCount; reel++)
            {
                var reelActions = new List<AbstractAction>();
                // The gap between symbol drops is AnticipationDelay with anticipation, 0 in fast
                // spins, and CollapseDelay otherwise.
                var currentDelay = _isAnticipationEnabled ? _customConfig.AnticipationDelay :
                                        _fastSpinsProvider.IsFastSpinsEnabled ? 0 : _customConfig.CollapseDelay;
                var currentReel = reel;
                var reelPositions = positions.Where(p => _reelsEngine.GetReelByPosition(p) == currentReel).ToList();

                var midDelay = 0;
                var scatterCount = 0;
                // midDelay counts the new symbols on all earlier reels. scatterCount increases
                // once per earlier reel only when this reel has new symbols, so it equals the reel
                // index in that case and 0 otherwise.
                for (int i = 0; i < currentReel; i++)
                {
                    var previousReel = i;
                    midDelay += positions.Count(p => _reelsEngine.GetReelByPosition(p) == previousReel);
                    if(positions.Any(p => _reelsEngine.GetReelByPosition(p) == currentReel))
                    {
                        scatterCount++;
                    }
                }

                var allDelay = _isAnticipationEnabled ? 300 : 50;

                // Example: with CollapseDelay 100 and no anticipation, reel 2 with one new symbol
                // on reel 0 and two on reel 1 waits 100 × 3 + 50 × 2 = 400 before its first gap.
                // The per-reel starts are staggered so the drops follow on from earlier reels.
                reelActions.Add(new EmptyIntervalAction(currentDelay * midDelay
                                        + allDelay * scatterCount));
                foreach (var position in reelPositions)
                {
                    reelActions.Add(new EmptyIntervalAction(currentDelay));
                    reelActions.Add(new FuncIntervalAction(
                        () => {
                            // The draw index comes from the first occurrence of this position in
                            // positions, so a duplicated position would reuse its first entry's
                            // symbol.
                            FallDownNewReelsInternal(position, newReels[positions.IndexOf(position)]);                               
                        }, true));
                }
                
                if(_isAnticipationEnabled && reelPositions.Any())
                {
                    var holder = _gameNode.FindById(string.Format("anticipation_collapse_{0}", reel));
                    // This scene is the one added to the holder in the first loop, and it is
                    // fetched while the action is built. After 300 it is reset, detached and
                    // disposed.
                    Pulse.Scene.Node anticipationScene = holder.Children.First() as Pulse.Scene.Node;
                    reelActions.Add(new EmptyIntervalAction(300));
                    reelActions.Add(new FuncIntervalAction(() => {
                        anticipationScene.StateMachine.SwitchToState("default");
                        holder.RemoveChild(anticipationScene);
                        anticipationScene.Dispose();
                        anticipationScene = null;
                    }, true));
                }

                actions.Add(new SequenceAction(reelActions));
            }
            fallReelActions.Add(new ParallelAction(actions));
            fallReelActions.Add(new FuncIntervalAction(() => { // removed box bug fix
                if(_isAnticipationEnabled)
                {
                    _reelSoundModel.GetSoundInstance("accelerator").Stop();
                }

                // Runs after every reel's drops have started, so the hidden entity lists are
                // rebuilt only once the symbols taken from them are in motion.
                _reelsEngine.InitHiddenEntities();
            }, true));

            return new SequenceAction(fallReelActions);
        }

        /// <summary>
        /// Takes the last hidden animation and sound entity of the reel, removes them from the
        /// hidden lists, and drops them into the position with draw index newReels. When both lists
        /// give the same entity it is moved only once.
        /// </summary>
        private void FallDownNewReelsInternal(int position, int newReels)
        {
            var reel = newReels;

            var reelIndex = _iconAnimationHelper.GetReelIndex(position);
            var lineIndex = _iconAnimationHelper.GetLineIndex(position);

            var animEntity = _reelsEngine.HiddenAnimationEntities[reelIndex].Last();
            _reelsEngine.HiddenAnimationEntities[reelIndex].Remove(animEntity);
            var soundEntity = _reelsEngine.HiddenSoundEntities[reelIndex].Last();
            _reelsEngine.HiddenSoundEntities[reelIndex].Remove(soundEntity);

            FallDownEntity(animEntity, reelIndex, lineIndex, reel);
            if(!(soundEntity.Equals(animEntity)))
            {
                FallDownEntity(soundEntity, reelIndex, lineIndex, reel);
            }
        }

        /// <summary>
        /// Gives the entity its draw index and records the index in the icon enumerator. It
        /// registers the entity in the cache at its target cell, then starts the motion towards the
        /// line at the collapse spin speed with the reel's stop easing. The cache points at the new
        /// cell from the start of the motion.
        /// </summary>
        private void FallDownEntity(Pulse.Entities.Entity entity, int reel, int line, int drawIndex)
        {
            entity.Set<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawIndex);
            _iconEnumerator.SetWinIndex(reel, line, drawIndex);
            _reelsEngine.EntityCacheHolder.ReplaceEntity(reel, line, entity);
            _reelsEngine.MoveEntityTo(entity,
                line,
                new Vector2D(0, _gameConfig.RegularSpinConfig.CollapseSpinSpeed),
                _gameConfig.RegularSpinConfig.AccelerationDuration,
                _reelsEngine.ReelConfig.GetStopEasing(reel));
        }

        /// <summary>
        /// Moves every surviving symbol down by the number of removed cells below it on the same
        /// reel. Lines are scanned bottom up, so each target cell has already been vacated or moved
        /// before a symbol lands there.
        /// </summary>
        private void FallDownCurrentReels(List<int> bangPositions)
        {
            for (int reelIndex = 0; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
            {
                var closureCounter = 0;
                for (int lineIndex = (int)_reelsEngine.ReelConfig.LineCount - 1; lineIndex >= 0; lineIndex--)
                {
                    var y = (lineIndex * (int)_reelsEngine.ReelConfig.ReelCount) + reelIndex;
                    if (bangPositions.Contains(y))	
                    {
                        closureCounter++;
                        continue;
                    }

                    if (closureCounter <= 0) continue;
                    var closureCount = closureCounter;
                    var currentReelIndex = reelIndex;
                    var currentLineIndex = lineIndex;
                    // Union keeps one copy of an entity that is both the animation and the sound
                    // entity, so it is moved only once. Each entity keeps its own draw index.
                    var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(currentReelIndex, currentLineIndex)
                        .Union(_reelsEngine.EntityCacheHolder.GetSoundEntities(currentReelIndex, currentLineIndex));
                    entities.ForEach(entity =>
                    {
                        var drawIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        FallDownEntity(entity, currentReelIndex, currentLineIndex + closureCount, drawIndex);
                    });
                    // The icon helper's entities are re-registered from the old cell to the
                    // shifted cell in the cache without being moved themselves.
                    entities = _iconAnimationHelper.GetEntities(y);
                    entities.ForEach(entity =>
                    {
                        _reelsEngine.EntityCacheHolder.RemoveEntity(currentReelIndex, currentLineIndex, entity);
                        _reelsEngine.EntityCacheHolder.ReplaceEntity(currentReelIndex, currentLineIndex + closureCount, entity);
                    });
                }
            }
        }
    }
};
