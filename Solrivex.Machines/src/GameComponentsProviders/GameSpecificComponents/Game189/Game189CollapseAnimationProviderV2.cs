/*
 * Builds the collapse step of a cascading-reels round as one chained animation, and plays the
 * reel-stop sounds. The constructor sets the state machine's collapse entry to four steps run in
 * order: win-line bangs, scatter explosions, the cascade, then a wait until the engine reports the
 * slot collapsed. The step lambdas read the current response only when invoked. The scatter step
 * appends a line to the response's win lines, and the cascade step then reads it as bang
 * positions. The scatter collect also sets the anticipation flag, which the cascade reads while
 * building its drops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using ISlotGame = reelengine.pcl.ISlotGame;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game189
{
    class Game189CollapseAnimationProviderV2 : GameComponentProvider
    {
        /// <summary>
        /// Root scene node. All named holders, blocks, panels and items are looked up under it.
        /// </summary>
        private Node _gameNode;
        private readonly IIconEnumerator _iconEnumerator;
        private readonly IReelSoundModel _reelSoundModel;
        private readonly CollapsingGameConfig _gameConfig;
        private readonly CollapseReelsEngineV2 _reelsEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly bool _playBangSound;
        private readonly bool _playCollapseSound;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private GameTimeAccelerationProvider _fastSpinsProvider;
        private Game162PayItemController _payItemController;
        /// <summary>
        /// Set while one reel is scanned in FallDownCurrentReels, so that the next surviving icon
        /// moves down one extra line past a block. It is cleared once used and at the start of each
        /// reel.
        /// </summary>
        private bool _skipBoxes = false;
        private IFlyActionHelper _flyActionHelper;
        private Node _shine;
        /// <summary>
        /// True while scatter anticipation is active. It lengthens drop delays, adds anticipation
        /// scenes and accelerator sound, and makes every direction change replay the stop sound. It
        /// is set by CollectBaseScatter and cleared by CollectFsScatter or when Accelerate is
        /// entered.
        /// </summary>
        private bool _isAnticipationEnabled = false;
        private IHierarchicContentManager _slotContentManager;
        private Game189Constants _customConfig;
        private BitmapTextNode _ways;
        private Node _fs_panel;
        /// <summary>
        /// Reel indexes that have already played the stop sound outside anticipation. This keeps
        /// the sound to once per reel until the list is cleared on Accelerate entry, EndCollapse
        /// exit or Stop exit.
        /// </summary>
        private List<int> _stopSoundReels = new List<int>();


        protected ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved from the container on first read, then cached in the field, so later reads skip
        /// the lookup.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = Container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        /// <summary>
        /// Every dependency is taken from the container here. The casts to CollapsingGameConfig and
        /// CollapseReelsEngineV2 throw InvalidCastException if the registered config or engine is
        /// of another type. The pay-item controller is only fetched when useWinTexts is set, and
        /// BuildBangAction checks it for null to choose its sequence.
        /// </summary>
        public Game189CollapseAnimationProviderV2(ServiceContainer container, IHierarchicContentManager slotContentManager,
            bool playBangSound, bool playCollapseSound, bool useWinTexts = false
        ) : base(container)
        {
            _customConfig = container.GetService<Game189Constants>();
            _slotContentManager = slotContentManager;
            _flyActionHelper = container.GetService<IFlyActionHelper>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameConfig = (CollapsingGameConfig) container.GetService<IGameConfigProvider>().GameConfig;
            _reelsEngine = (CollapseReelsEngineV2) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _iconAnimationHelper = _reelsEngine.IconAnimationHelper;
            _playBangSound = playBangSound;
            _playCollapseSound = playCollapseSound;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _ways = _gameNode.FindById<BitmapTextNode>("ways");
            _shine = slotContentManager.Load<Node>("feature_scatter_shine.scene");
            _fs_panel = _gameNode.FindById("fs_panel");
            if (useWinTexts)
            {
                _payItemController =
                    container.GetService<Game162PayItemController>();
            }

            // Sets the flight curve for flying symbols. The outer vectors of the Hermite call
            // carry only a Y value: start.Y plus four symbol heights, and end.Y minus four. For
            // example, with symbol height 100, start Y 200 and end Y 50, they are (0,600) and
            // (0,-350).
            _flyActionHelper.InterpolationFunction = (start, end, value) =>
            {
                var startY = start.Y + (_reelsEngine.InternalConfig.SymbolSize.Y * 4);
                var endY = end.Y - (_reelsEngine.InternalConfig.SymbolSize.Y * 4);

                return Vector2D.HermiteInterpolation(
                    new Vector2D(0, startY),
                    start,
                    end,
                    new Vector2D(0, endY),
                    value
                );
            };


            // The steps run in order, and the final condition step has duration -1, so it ends
            // only when the engine reports the slot collapsed. BuildScatterBangAction must run
            // before CollapseAction, because its added line and its anticipation flag are consumed
            // there.
            _gameStateMachine.CollapseState.EnterAction = new SequenceAction(
                new LazyAction(() => BuildBangAction(_gameStateMachine.CurrentResponse.WinLines)),
                new LazyAction(() => BuildScatterBangAction(_gameStateMachine.CurrentResponse.WinLines)),
                new LazyAction(() => CollapseAction(_gameStateMachine.CurrentResponse)),
                new ConditionIntervalAction(_reelsEngine.SlotCollapsed) {Duration = -1}
            );

            _gameStateMachine.Accelerate.Entered += () =>
            {
                _isAnticipationEnabled = false;
                _stopSoundReels.Clear();
            };
            _gameStateMachine.EndCollapseState.Exited += () => { _stopSoundReels.Clear(); };
            _gameStateMachine.Stop.Exited += () => { _stopSoundReels.Clear(); };
            // In anticipation, the stop sound restarts on every direction change. Otherwise it
            // restarts only the first time a given reel index reports, until the list is cleared.
            _reelsEngine.EntityDirectionChanged += (i, i1) =>
            {
                if (_isAnticipationEnabled)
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
        /// Returns a zero-length action when AdditionalData is not an InternalCollapsingSpecGroup.
        /// Otherwise it chains four steps: a ways-count update, old icons falling and then new
        /// icons dropping in, the counter increment, and the round's falling start delay.
        /// </summary>
        private AbstractAction CollapseAction(ISpinResponse response)
        {
            var group = response.AdditionalData as InternalCollapsingSpecGroup;

            if (group != null)
            {
                var collapseActions = new List<AbstractAction>();
                // When the response has win lines, its own groups and positions are used.
                // Otherwise the next round's are used, and with no round lines either,
                // bangPositions is empty. Block positions come from the first "remainBlocks"
                // group, or are empty.
                IList<SpecialSymbolGroup> specialSymbolGroups = _gameStateMachine.CurrentResponse.WinLines.Count > 0 ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups : group.CurrentRound.SpecialSymbolGroups;
                var bangPositions = (response.WinLines.Count > 0) ? response.WinLines.GetPositions() : group.CurrentRound.WinLines?.GetPositions() ?? new List<int>();
                var boxPositions = specialSymbolGroups != null && specialSymbolGroups.Any(g => g.Type == "remainBlocks") ? specialSymbolGroups.FirstOrDefault(g => g.Type == "remainBlocks").Positions.Select(p => p.Value).ToList() : new List<int>();

                var bangAction = new FuncIntervalAction(() => FallDownCurrentReels(bangPositions, boxPositions), false);
                // This builds eagerly and reads the anticipation flag now. It also starts the
                // accelerator sound and attaches the anticipation scenes at once, not when the
                // action runs.
                var fallDownAction = FallDownNewReels(group.CurrentRound.Positions, group.CurrentRound.NewReels);
                // The response now takes the next round's lines and groups, with null replaced by
                // empty lists. Later reads, including the ways update below, therefore see the new
                // round.
                response.WinLines = group.CurrentRound.WinLines ?? new List<Line>();
                response.SpecialSymbolGroups = group.CurrentRound.SpecialSymbolGroups ?? new List<SpecialSymbolGroup>();

                AbstractAction delayAction = new EmptyIntervalAction(0);
                
                collapseActions.Add(new FuncIntervalAction(() =>
                {
                    // Runs after the response swap above. The counter text therefore shows the
                    // CollectCount of the next round's "totalWaysCount" group, and is left as is
                    // when that group is absent.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "totalWaysCount"))
                    {
                        var ways = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "totalWaysCount").CollectCount.Value;
                        _ways.Text = ways.ToString();
                    }
                }, true));
                
                // Old icons settle before new ones fall. The zero-length delay in parallel adds no
                // wait.
                collapseActions.Add(new SequenceAction(bangAction, new ParallelAction(fallDownAction, delayAction)));
                collapseActions.Add(new FuncIntervalAction(() => group.CollapsingCounter++, true));
                collapseActions.Add(new EmptyIntervalAction(
                    _gameConfig.RegularSpinCollapsingConfig.CollapsingParameters.RoundFallingStartDelay)
                );

                return new SequenceAction(collapseActions);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Called with the response's own win lines, so when the list is non-empty the response's
        /// groups are the ones chosen below. The result runs in three phases: the "anim" win
        /// animations and win-line sound, then the bang ("collapse") animations with block
        /// collapses, then cache cleanup. When the pay-item controller exists, its free-spins popup
        /// actions run between the first two phases.
        /// </summary>
        private AbstractAction BuildBangAction(List<Line> winLines)
        {
            if (!winLines.Any())
            {
                return new EmptyIntervalAction(0);
            }
            
            var positions = winLines.GetPositions();

            var lateActions = new List<AbstractAction>();
            var parallelActionsSuccess = new List<AbstractAction>();
            var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            
            IList<SpecialSymbolGroup> specialSymbolGroups = _gameStateMachine.CurrentResponse.WinLines.Count > 0 ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups : group.CurrentRound.SpecialSymbolGroups;
            
            if (_playBangSound)
            {
                var winLineActionProvider = Container.GetService<IWinLineActionProvider>();
                winLineActionProvider.CreateActions(winLines.FirstOrDefault(), "anim");


                var winLineSoundAction = winLineActionProvider.WinLineRegularSoundAction ??
                                         winLineActionProvider.WinLineWildSoundAction;
                // The bang sound depends on the smallest symbol id over all lines. For example,
                // ids 3 and 9 give min 3, which picks "bang", while ids 8 and 9 pick "bang2". Stop
                // then Play restarts the sound if it is already playing.
                var symbolId = winLines.Min(l => l.SymbolId);
                var name = (symbolId > 0 && symbolId < 7) ? "bang" : "bang2";
                var action = new SequenceAction(
                    new StopSoundAction(_reelSoundModel.GetSoundInstance(name)),
                    new PlaySoundAction(_reelSoundModel.GetSoundInstance(name)));

                parallelActionsSuccess.Add(action);
                if (winLineSoundAction != null) lateActions.Add(winLineSoundAction);
            }

            var cleanupActions = new List<AbstractAction>();

            foreach (var position in positions)
            {
                var closurePosition = position;
                // The "collapse" duration is how long the bang waits. The "anim" duration is how
                // long the win animation phase holds.
                var hideDuration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "collapse");
                var collapseDuration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "anim");
                lateActions.Add(new ParallelAction(
                        new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "anim", true), false),
                        new EmptyIntervalAction(collapseDuration)
                    )
                );

                var boxActions = new List<AbstractAction>();
                boxActions.Add(new EmptyIntervalAction(0));
                
                // The block bang length is read from block_1's "collapse" enter action. The cast
                // throws if that action is not an interval action.
                var bangBoxDuration = ((AbstractIntervalAction)_gameNode.FindById("block_1").StateMachine.FindStateById("collapse").EnterAction).Duration;

                // The block list does not depend on the current position, so every position's
                // branch switches all "winlines" blocks to "collapse". The leading zero-length
                // entry keeps the parallel list non-empty.
                if (specialSymbolGroups != null && specialSymbolGroups.Any(g => g.Type == "connectedBlocks" && g.SubType == "winlines"))
                {
                    var blockGroup = specialSymbolGroups.FirstOrDefault(g => g.Type == "connectedBlocks" && g.SubType == "winlines");
                    foreach (var bp in blockGroup.Positions)
                    {
                        var box = _gameNode.FindById($"block_{bp}");
                        boxActions.Add(new FuncIntervalAction(() => box.StateMachine.SwitchToState("collapse"), true));
                    }
                }

                AbstractAction boxBangAction = new EmptyIntervalAction(0);
                
                if (specialSymbolGroups != null && specialSymbolGroups.Any(g => g.Type == "connectedBlocks" && g.SubType == "winlines"))
                {
                    boxBangAction = new SequenceAction(new StopSoundAction(_reelSoundModel.GetSoundInstance("bang_block")), new PlaySoundAction(_reelSoundModel.GetSoundInstance("bang_block")));
                }
                
                // Blocks start after BeforeBoxBangDelay. This branch then lasts at least the block
                // bang duration, whether or not any block sound is played.
                var blockActions = new SequenceAction(new EmptyIntervalAction(_customConfig.BeforeBoxBangDelay), new ParallelAction(new EmptyIntervalAction(bangBoxDuration), new ParallelAction(boxActions), boxBangAction));

                parallelActionsSuccess.Add(new ParallelAction(
                        new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "collapse", true), false),
                        new EmptyIntervalAction(hideDuration),
                        blockActions
                    )
                );

                // With fast spins, the list is reset on every position, so after the loop it holds
                // only one zero-length action. The win animations and win-line sound are then
                // dropped, and the bangs start at once.
                if (_fastSpinsProvider.IsFastSpinsEnabled)
                {
                    lateActions = new List<AbstractAction>();
                    lateActions.Add(new EmptyIntervalAction(0));
                }

                // After the bang, the cell's animation and sound entities are hidden and lose
                // their acceleration component. The helper's entities at the position are dropped
                // from the cache at that cell, so the fall step does not move them.
                cleanupActions.Add(new FuncIntervalAction(() =>
                {
                    var line = _iconAnimationHelper.GetLineIndex(closurePosition);
                    var reel = _iconAnimationHelper.GetReelIndex(closurePosition);

                    var collection = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reel, line);
                    collection.ForEach(e =>
                    {
                        _reelsEngine.HideAnimEntity(e);
                        e.RemoveComponent("AccelerationInterpolate");
                    });

                    collection = _reelsEngine.EntityCacheHolder.GetSoundEntities(reel, line);
                    collection.ForEach(e =>
                    {
                        _reelsEngine.HideSoundEntity(e);
                        e.RemoveComponent("AccelerationInterpolate");
                    });

                    collection = _iconAnimationHelper.GetEntities(closurePosition);
                    collection.ForEach(e =>
                    {
                        _reelsEngine.EntityCacheHolder.RemoveEntity(reel, line, e);
                        _iconAnimationHelper.StopAnimOnEntity(e, "collapse");
                    });

                }, true));
            }

            return _payItemController != null
                ? new SequenceAction(
                    new ParallelAction(lateActions),
                    _payItemController.EndFreeSpinsPopupSlotActions(),
                    new ParallelAction(parallelActionsSuccess),
                    new ParallelAction(cleanupActions)
                )
                : new SequenceAction(
                    new ParallelAction(lateActions),
                    new ParallelAction(parallelActionsSuccess),
                    new ParallelAction(cleanupActions)
                );
        }

        /// <summary>
        /// Returns a zero-length action without an "explosion" group. Otherwise, explosion cells
        /// not already in a win line play "hide", with any "scatter" blocks switching to "hide".
        /// The shine overlay shows at the first scatter and a scatter collect flies. After these
        /// run in parallel, cleanup removes the hidden icons from the cache.
        /// </summary>
        private AbstractAction BuildScatterBangAction(List<Line> winLines)
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "explosion"))
            {
                return new EmptyIntervalAction(0);
            }
            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "explosion");
            // CollectCount chooses the shine shape: 0 gives "square", 1 "vertical", 2
            // "horizontal". Any other value leaves the shine in its current state.
            var explosionType = group.CollectCount;
            var firstScatterPosition = group.PreviousPositions.FirstOrDefault().Value;

            var scatterLine = _reelsEngine.GetLineByPosition(firstScatterPosition);
            var scatterReel = _reelsEngine.GetReelByPosition(firstScatterPosition);
            // Cells already removed by win lines are left out. For example, group cells {2, 7, 12}
            // with 7 in a win line leave {2, 12}.
            var positions = group.Positions.Where(p => !winLines.Any(w => w.IconsIndexes.Contains(p.Value))).Select(p => p.Value).ToList();


            // This line carries the explosion cells into the response's win lines, so
            // CollapseAction counts them as bang positions and drops icons into them.
            var fakeLine = new Line();
            fakeLine.IconsIndexes = positions;
            fakeLine.SymbolId = 1;
            
            var parallelActionsSuccess = new List<AbstractAction>();
            if (_playBangSound)
            {
                var action = new SequenceAction(new StopSoundAction(_reelSoundModel.GetSoundInstance("scatter_bang")), new PlaySoundAction(_reelSoundModel.GetSoundInstance("scatter_bang")));

                parallelActionsSuccess.Add(action);
            }
            
            
            var collapseActions = new List<AbstractAction>();
            foreach (int position in positions)
            {
                var closurePosition = position;
                var hideDuration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "hide");

                var boxActions = new List<AbstractAction>();
                boxActions.Add(new EmptyIntervalAction(0));

                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups is var specialSymbolGroups && specialSymbolGroups != null && specialSymbolGroups.Any(g => g.Type == "connectedBlocks" && g.SubType == "scatter"))
                {
                    var blockGroup = specialSymbolGroups.FirstOrDefault(g => g.Type == "connectedBlocks" && g.SubType == "scatter");
                    foreach (var bp in blockGroup.Positions)
                    {
                        var box = _gameNode.FindById($"block_{bp}");
                        boxActions.Add(new FuncIntervalAction(() => box.StateMachine.SwitchToState("hide"), true));
                    }
                }

                // The first scatter is animated through the icon helper. The other cells switch
                // their stopped entity to "hide", and that entity is looked up now, while the
                // sequence is being built.
                if (closurePosition == firstScatterPosition)
                {
                    parallelActionsSuccess.Add(
                        new ParallelAction(
                            new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "hide", true), false),
                            new EmptyIntervalAction(hideDuration),
                            new ParallelAction(boxActions)
                        )
                    );
                }
                else
                {
                    var line = _iconAnimationHelper.GetLineIndex(closurePosition);
                    var reel = _iconAnimationHelper.GetReelIndex(closurePosition);
                    var scatter = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault();

                    parallelActionsSuccess.Add(
                        new ParallelAction(
                            new FuncIntervalAction(() => _reelsEngine.SwitchIconToState(scatter, "hide"), false),
                            new EmptyIntervalAction(hideDuration),
                            new ParallelAction(boxActions)
                        )
                    );
                }

                collapseActions.Add(
                    new FuncIntervalAction(() =>
                    {
                        var line = _iconAnimationHelper.GetLineIndex(closurePosition);
                        var reel = _iconAnimationHelper.GetReelIndex(closurePosition);

                        var collection = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reel, line);
                        collection.ForEach(e =>
                        {
                            _reelsEngine.HideAnimEntity(e);
                            e.RemoveComponent("AccelerationInterpolate");
                        });

                        collection = _reelsEngine.EntityCacheHolder.GetSoundEntities(reel, line);
                        collection.ForEach(e =>
                        {
                            _reelsEngine.HideSoundEntity(e);
                            e.RemoveComponent("AccelerationInterpolate");
                        });

                        collection = _iconAnimationHelper.GetEntities(closurePosition);
                        collection.ForEach(e =>
                        {
                            _reelsEngine.EntityCacheHolder.RemoveEntity(reel, line, e);
                            _iconAnimationHelper.StopAnimOnEntity(e, "hide");
                        });
                    }, true));
            }

            var hasWinLines = _gameStateMachine.CurrentResponse.WinLines.Any();
            // Every start delay has a variant for rounds without win lines. The bang, the scatter
            // fly and the shine each wait their own delay in parallel.
            var bangStartDelay = hasWinLines ? _customConfig.BangStartDelay : _customConfig.BangStartNoWinDelay;
            var shineStartDelay = hasWinLines ? _customConfig.ShineStartDelay : _customConfig.ShineStartNoWinDelay;
            var flyStartDelay = hasWinLines ? _customConfig.FlyStartDelay : _customConfig.FlyStartNoWinDelay;

            AbstractAction shineAction = new SequenceAction(
                new EmptyIntervalAction(shineStartDelay),
                new FuncIntervalAction(() =>
                {
                    _gameNode.FindById("shine_holder").AddChild(_shine);
                    _shine.TransformModel.Position =
                        new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * scatterReel,
                            _reelsEngine.ReelConfig.SymbolSize.Y * scatterLine);
                    if (explosionType == 0)
                    {
                        _shine.StateMachine.SwitchToState("square");
                    }
                    else if (explosionType == 1)
                    {
                        _shine.StateMachine.SwitchToState("vertical");
                    }
                    else if (explosionType == 2)
                    {
                        _shine.StateMachine.SwitchToState("horizontal");
                    }
                }, true),
                new EmptyIntervalAction(_customConfig.ShineStopDelay),
                new FuncIntervalAction(() =>
                {
                    // After ShineStopDelay, the shine returns to "default" and is detached, so it
                    // can be re-added on the next explosion.
                    _shine.StateMachine.SwitchToState("default");
                    _shine.Parent.RemoveChild(_shine);
                }, true)
            );
            
            _gameStateMachine.CurrentResponse.WinLines.Add(fakeLine);
            // CollectScatters is called now, so it sets the anticipation flag before
            // CollapseAction builds the new-icon drops.
            var lateActions = new List<AbstractAction> { CollectScatters() };

            return new SequenceAction(new ParallelAction(
                new SequenceAction(new EmptyIntervalAction(bangStartDelay), new ParallelAction(parallelActionsSuccess)),
                new SequenceAction(new EmptyIntervalAction(flyStartDelay), new SequenceAction(lateActions)),
                shineAction
                ),
                new ParallelAction(collapseActions)
            );
        }

        /// <summary>
        /// During free spins, except on the spin whose event is "started", scatters fly to the
        /// free-spins panel items. Otherwise they fly to the base-game collect holders.
        /// </summary>
        private AbstractAction CollectScatters()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return CollectFsScatter();
            }

            return CollectBaseScatter();
        }

        /// <summary>
        /// Without a "collectScatter" group, this is only a zero-length action. Anticipation turns
        /// on when more than one scatter is collected outside free spins, or on the free-spins
        /// start spin.
        /// </summary>
        private AbstractAction CollectBaseScatter()
        {
            var collectScatters = new List<AbstractAction> {new EmptyIntervalAction(0)};

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "collectScatter"))
            {
                var collectGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "collectScatter");

                _isAnticipationEnabled = collectGroup.CollectCount > 1 && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started");

                // Holders are indexed from zero, so a CollectCount of 3 targets "collectHolder2".
                var holder = _gameNode.FindById($"collectHolder{collectGroup.CollectCount - 1}");

                var collectionTuple = _flyActionHelper.CollectFromIconToMachineHolder(
                        collectGroup.FirstPosition,
                        _flyActionHelper.GetDestinationMovingScenePosition(holder),
                        0, true, false,"feature_scatter.scene" ,"icon_txt","anim", null, 
                        true,true, true
                    );

                collectScatters.Add(collectionTuple.Item1);

                // The first element of the fly tuple runs first. The panel activation and landing
                // sound then run, followed by the second element.
                collectScatters.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                            {
                                _gameNode.FindById("base_panel").StateMachine.SwitchToState("active");
                                _reelSoundModel.GetSoundInstance("cherry_landing").Stop();
                                _reelSoundModel.GetSoundInstance("cherry_landing").Play();
                            }, true
                        ),
                        collectionTuple.Item2
                    )
                );
            }

            return new SequenceAction(collectScatters);
        }
        
        /// <summary>
        /// Free-spins variant: anticipation is always turned off here. The itemFs node for the
        /// count is hidden, and the panel plays "add_&lt;count&gt;" with the update sound. The
        /// symbol flies to that item, which then switches to "recovery" with the landing sound.
        /// </summary>
        private AbstractAction CollectFsScatter()
        {
            var collectScatters = new List<AbstractAction> { new EmptyIntervalAction(0) };

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "collectScatter"))
            {
                var collectGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "collectScatter");

                _isAnticipationEnabled = false;

                collectScatters.Add(new FuncIntervalAction(() =>
                    {
                        _gameNode.FindById($"itemFs_{collectGroup.CollectCount}").StateMachine.SwitchToState("hide");
                    }, true)
                );
            
                collectScatters.Add(new FuncIntervalAction(() =>
                    {
                        _fs_panel.StateMachine.SwitchToState($"add_{collectGroup.CollectCount}");
                        _reelSoundModel.GetSoundInstance("update").Stop();
                        _reelSoundModel.GetSoundInstance("update").Play();
                    }, true)
                );

                // The item's target position is taken at build time, before its hide action runs.
                var item = _gameNode.FindById($"itemFs_{collectGroup.CollectCount}");

                var collectionTuple = _flyActionHelper.CollectFromIconToMachineHolder(
                    collectGroup.FirstPosition,
                    _flyActionHelper.GetDestinationMovingScenePosition(item),
                    0, true, false,"feature_scatter.scene" ,"icon_txt","anim", null, 
                    true,true, true
                );

                collectScatters.Add(collectionTuple.Item1);

                collectScatters.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                            {
                                _gameNode.FindById($"itemFs_{collectGroup.CollectCount}").StateMachine.SwitchToState("recovery");
                                _reelSoundModel.GetSoundInstance("cherry_landing").Stop();
                                _reelSoundModel.GetSoundInstance("cherry_landing").Play();
                            }, true
                        ),
                        collectionTuple.Item2
                    )
                );
            }

            return new SequenceAction(collectScatters);
        }

        /// <summary>
        /// Drops new icons into the emptied positions, reel by reel. positions and newReels are
        /// parallel lists: each position's icon index is found through its index in positions. With
        /// anticipation on, the reels that receive icons get an anticipation scene, which is
        /// removed after their drops. The closing step stops the accelerator sound and
        /// re-initialises the engine's hidden entities.
        /// </summary>
        private AbstractAction FallDownNewReels(List<int> positions, List<int> newReels)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            var anticipationActions = new List<AbstractAction> {new EmptyIntervalAction(0)};

            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                var reel = i;
                var reelPositions = positions.Where(p => _reelsEngine.GetReelByPosition(p) == reel).ToList();

                // The sound, scene loading and attaching happen now, while the sequence is built.
                // Only the state switch is deferred.
                if (_isAnticipationEnabled && reelPositions.Any())
                {
                    _reelSoundModel.GetSoundInstance("accelerator").Stop();
                    _reelSoundModel.GetSoundInstance("accelerator").Play();

                    var anticipationScene =
                        _slotContentManager.Load<Node>("anticipator_collapse.scene");
                    var holder = _gameNode.FindById($"anticipation_collapse_{reel}");
                    holder.AddChild(anticipationScene);
                    var blockGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Any(g => g.Type == "remainBlocks") != true ? null
                        : _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "remainBlocks");
                    var boxCountOnTopReel = blockGroup != null ? blockGroup.Positions.Where(p => _reelsEngine.GetReelByPosition(p.Value) == reel && _reelsEngine.GetLineByPosition(p.Value) < 2 && blockGroup.Positions.Any(bp => _reelsEngine.GetReelByPosition(p.Value) == reel && _reelsEngine.GetLineByPosition(bp.Value) == 0)).Count() : 0;
                    anticipationActions.Add(new FuncIntervalAction(() => anticipationScene.StateMachine.SwitchToState($"anim_{(boxCountOnTopReel +1)}"), true));
                }
            }
            
            actions.Add(new ParallelAction(anticipationActions));

            //fall down
            var fallActions = new List<AbstractAction>();

            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                var sequences = new List<AbstractAction>();
                // The delay before each single drop is AnticipationDelay with anticipation, 0 with
                // fast spins, and CollapseDelay otherwise.
                var dropDelay = _isAnticipationEnabled
                    ? _customConfig.AnticipationDelay
                    : (_fastSpinsProvider.IsFastSpinsEnabled ? 0 : _customConfig.CollapseDelay );
                
                var reel = i;
                var reelPositions = positions.Where(p => _reelsEngine.GetReelByPosition(p) == reel).ToList();

                int animationDelay = 0;
                int animationCount = 0;
                // animationDelay totals the new positions on earlier reels. animationCount equals
                // the number of earlier reels when this reel has positions, and 0 otherwise. For
                // example, with 2, 1 and 2 positions on reels 0 to 2, dropDelay 100 and base 50,
                // reel 2 waits 100*3 + 50*2 = 400 before its first drop.
                for (int reelIndex = 0; reelIndex < reel; reelIndex++)
                {
                    animationDelay += positions.Count(p => _reelsEngine.GetReelByPosition(p) == reelIndex);

                    if (positions.Any(p => _reelsEngine.GetReelByPosition(p) == reel))
                    {
                        animationCount++;
                    }
                }

                var baseDelay = _isAnticipationEnabled ? 300 : 50;
                
                sequences.Add(new EmptyIntervalAction(dropDelay * animationDelay + baseDelay * animationCount));
                
                foreach (int position in reelPositions)
                {
                    sequences.Add(new EmptyIntervalAction(dropDelay));

                    sequences.Add(
                        new FuncIntervalAction(
                            () =>
                            {
                                // IndexOf finds the first matching entry, so if a position appears
                                // twice, both drops use the first icon index.
                                FallDownNewReelsInternal(position, newReels[positions.IndexOf(position)]);
                            },
                            true)
                    );
                }
                
                if (_isAnticipationEnabled && reelPositions.Any())
                {
                    var holder = _gameNode.FindById($"anticipation_collapse_{reel}");
                    // Takes the holder's first child, which is the scene attached for this reel in
                    // the first loop. The reset, detach and dispose run after the last drop plus
                    // 300.
                    Node anticipationScene = holder.Children.First() as Node;
                    
                    sequences.Add(new EmptyIntervalAction(300));
                    sequences.Add(new FuncIntervalAction(() =>
                    {
                        anticipationScene.StateMachine.SwitchToState("default");
                        holder.RemoveChild(anticipationScene);
                        anticipationScene.Dispose();
                        anticipationScene = null;
                    }, true));
                }

                fallActions.Add(new SequenceAction(sequences));
            }

            actions.Add(new ParallelAction(fallActions));
            actions.Add(new FuncIntervalAction(() => {
                if (_isAnticipationEnabled) {
                    _reelSoundModel.GetSoundInstance("accelerator").Stop(); 
                }

                _reelsEngine.InitHiddenEntities();
            }, true));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Takes the last hidden animation entity and the last hidden sound entity from the reel's
        /// pools, removes them, and drops them into the cell. If the two are the same object it is
        /// moved once.
        /// </summary>
        private void FallDownNewReelsInternal(int position, int newReels)
        {
            var newIconIndex = newReels;
            var reelIndex = _iconAnimationHelper.GetReelIndex(position);
            var lineIndex = _iconAnimationHelper.GetLineIndex(position);

            var entityAnim = _reelsEngine.HiddenAnimationEntities[reelIndex].Last();
                _reelsEngine.HiddenAnimationEntities[reelIndex].Remove(entityAnim);
            var entitySound = _reelsEngine.HiddenSoundEntities[reelIndex].Last();
                _reelsEngine.HiddenSoundEntities[reelIndex].Remove(entitySound);
                
            FallDownEntity(entityAnim, reelIndex, lineIndex, newIconIndex);

            if (!entitySound.Equals(entityAnim))
            {
                FallDownEntity(entitySound, reelIndex, lineIndex, newIconIndex);
            }
        }

        /// <summary>
        /// Sets the entity's drawn icon and records it as the win index for the cell. It replaces
        /// the cell's cache entry, then animates the entity down to the target line. The move uses
        /// the collapse spin speed, the acceleration duration and the reel's stop easing.
        /// </summary>
        private void FallDownEntity(Entity entity, int reel, int line, int drawIndex)
        {
            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawIndex);
            _iconEnumerator.SetWinIndex(reel, line, drawIndex);
            _reelsEngine.EntityCacheHolder.ReplaceEntity(reel, line, entity);
            _reelsEngine.MoveEntityTo(entity, line,
                new Vector2D(0, _gameConfig.RegularSpinConfig.CollapseSpinSpeed),
                _gameConfig.RegularSpinConfig.AccelerationDuration,
                _reelsEngine.ReelConfig.GetStopEasing(reel));
        }
        
        /// <summary>
        /// Each reel is scanned from the bottom line up. offset counts banged cells passed so far,
        /// and each later surviving icon moves down by offset lines. Block cells are skipped, so
        /// they neither move nor count. Going bottom-up means a target cell below has already been
        /// handled before it is overwritten.
        /// </summary>
        private void FallDownCurrentReels(List<int> bangPositions, List<int> boxPositions)
        {
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                int offset = 0;
                _skipBoxes = false;

                for (int j = (int) _reelsEngine.ReelConfig.LineCount - 1; j >= 0; j--)
                {
                    var reelIndex = i;
                    var lineIndex = j;

                    var position = _reelsEngine.GetPosition(reelIndex, lineIndex);

                    if (boxPositions != null && boxPositions.Any(p => p == position))
                    {
                        continue;
                    }

                    if (bangPositions.Contains(position))
                    {
                        if (lineIndex == _reelsEngine.ReelConfig.LineCount - 1 && boxPositions.Contains(_reelsEngine.GetPosition(reelIndex, lineIndex - 1)))
                        {
                            _skipBoxes = true;
                        }
                        offset++;
                    }
                    else if (offset > 0)
                    {
                        // The same extra line applies when a top-line icon has a block directly
                        // below it.
                        if (lineIndex == 0 && boxPositions.Contains(_reelsEngine.GetPosition(reelIndex, lineIndex + 1)))
                        {
                            _skipBoxes = true;
                        }
                        var closureCounter = _skipBoxes ? offset + 1 : offset;
                        
                        var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex)
                            .Union(_reelsEngine.EntityCacheHolder.GetSoundEntities(reelIndex, lineIndex));

                        entities.ForEach(entity =>
                        {
                            // The current icon index is read before the move so the entity keeps
                            // its symbol. The helper's entities are then removed from the old
                            // cell, since the target cell already holds them.
                            var drawIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            FallDownEntity(entity, reelIndex, lineIndex + closureCounter, drawIndex);
                        });

                        entities = _iconAnimationHelper.GetEntities(position);

                        entities.ForEach(entity =>
                        {
                            _reelsEngine.EntityCacheHolder.RemoveEntity(reelIndex, lineIndex, entity);
                        });
                        
                        if (_skipBoxes)
                        {
                            _skipBoxes = false;
                        }
                    }
                }
            }
        }
    }
}
