/*
 * Animates the collapse step of a megaways slot round. The constructor replaces the collapse
 * state's enter action with a sequence: win-icon bang animations, the collapse itself, a wait
 * until the reels engine reports the slot collapsed, then a 500 ms pause. Both built parts are
 * wrapped in LazyAction, so they read the state machine's current response when the state is
 * entered. CollapseAction drops surviving icons down over the removed cells, then drops new icons
 * into the freed cells. It advances the InternalCollapsingSpecGroup's CollapsingCounter and swaps
 * the response's win lines and special symbol groups for the next round's. A ReelStoped handler
 * and the top reel component work on the same group and entity caches.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Utils;
using reelengine.pcl.src;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Pulse;
using Pulse.Entities;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    class Game159CollapseAnimationProviderWithMegaways : GameComponentProvider
    {
        readonly IIconEnumerator _iconEnumerator;
        private readonly IReelSoundModel _reelSoundModel;
        private readonly GameConfig _gameConfig;
        private readonly CollapseReelsEngineWithMegaways _reelsEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly bool _playBangSound;
        private readonly bool _playCollapseSound;
        private IGame159TopReelComponent _topReelComponent;
        private readonly IGame159SlotAPI _slotApi;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private Game159NoStbAnticipationProviderWithFSSupport _anticipationProvider;
        private MegawaySizeStorage _megawaySizeStorage;
        private GameTimeAccelerationProvider _fastSpinsProvider;

        public Game159CollapseAnimationProviderWithMegaways(Pulse.ServiceContainer container, bool playBangSound, bool playCollapseSound) :
            base(container)
        {
            _megawaySizeStorage = container.GetService<MegawaySizeStorage>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameConfig = (GameConfig)container.GetService<IGameConfigProvider>().GameConfig;
            _reelsEngine = (CollapseReelsEngineWithMegaways)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _iconAnimationHelper = _reelsEngine.IconAnimationHelper;
            _playBangSound = playBangSound;
            _playCollapseSound = playCollapseSound;
            _topReelComponent = container.GetService<IGame159TopReelComponent>();
            _slotApi = container.GetService<IGame159SlotAPI>();
            // The cast yields null when the registered AnticipationAnimationProvider is another
            // type, and IsCollapseWinPossible is later called on this field without a check.
            _anticipationProvider = container.GetService<AnticipationAnimationProvider>() as Game159NoStbAnticipationProviderWithFSSupport;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            // On each reel stop during a collapse response, this finds cells on that reel that
            // were refilled in the last collapse round (CollapsingCounter - 1). Where the new icon
            // there is a scatter, it starts the "anticipation" animation on the cell's first
            // stopped entity. A counter of 0 means no collapse has run yet, so there is nothing to
            // check.
            _reelsEngine.ReelStoped += (r) =>
            {
                var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                if (group != null)
                {
                    if (group.CollapsingCounter == 0)
                    {
                        return;
                    }
                    for (var line = 0; line < _reelsEngine.InternalConfig.LineCount; line++)
                    {
                        int position = _reelsEngine.GetPosition(r, line);
                        // NewReels is index-aligned with Positions, so the icon landed at a
                        // position is found at that position's index in Positions.
                        if (group.Groups[group.CollapsingCounter - 1].Positions.Contains(position) &&
                            Game159Constants.SCATTER_IDS.Contains(group.Groups[group.CollapsingCounter - 1].NewReels[group.Groups[group.CollapsingCounter - 1].Positions.IndexOf(position)]))
                        {
                            Entity entity = _reelsEngine.GetReelStopedEntities(position, true).FirstOrDefault();
                            _reelsEngine.StartAnimation(entity, "anticipation");
                        }
                    }
                }
            };
            _gameStateMachine.CollapseState.EnterAction =
                new SequenceAction(
                    new LazyAction(() => BuildBangAction(_gameStateMachine.CurrentResponse.WinLines)),
                    new LazyAction(() => CollapseAction(_gameStateMachine.CurrentResponse)),
                    new ConditionIntervalAction(_reelsEngine.SlotCollapsed).WithDuration(-1),
                    new EmptyIntervalAction(500)
                );



        }


        /// <summary>
        /// Returns an empty action when the response carries no InternalCollapsingSpecGroup.
        /// Otherwise it builds two sequences that run in parallel: the reel collapse (actions) and
        /// the top reel collapse (actions2, delayed by 1000 ms when a collapse win is possible).
        /// </summary>
        AbstractAction CollapseAction(ISpinResponse response)
        {
            var group = response.AdditionalData as InternalCollapsingSpecGroup;
            if (group != null)
            {
                var actions = new List<AbstractAction>();
                var actions2 = new List<AbstractAction>();
                // The removed cells come from the response's own win lines. When it has none, they
                // come from the current round's win lines, and an empty list when those are null
                // too.
                var positions = response.WinLines.Count > 0
                    ? response.WinLines.GetPositions()
                    : group.CurrentRound.WinLines?.GetPositions() ?? new List<int>();
                var newPositions = group.CurrentRound.Positions;
                var newReels = group.CurrentRound.NewReels;
                var reelBangActions = new List<AbstractAction>();
                var reelActions = new List<AbstractAction>();
                if (_anticipationProvider.IsCollapseWinPossible())
                {
                    actions2.Add(new EmptyIntervalAction(1000));
                }

                // Each reel gets exactly one entry in reelBangActions and one in reelActions,
                // using a zero-length placeholder when that reel has nothing to do. The two
                // per-reel sequences then run side by side.
                for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
                {
                    if (positions.Any(p => _reelsEngine.GetReelByPosition(p) == reel))
                    {
                        var positions1 = positions.Where(p => _reelsEngine.GetReelByPosition(p) == reel).ToList();
                        reelBangActions.Add(
                            new FuncIntervalAction(() => FallDownCurrentReels(positions1), true)
                        );
                    }
                    else
                    {
                        reelBangActions.Add(new EmptyIntervalAction(0));
                    }
                    if (newPositions.Any(p => _reelsEngine.GetReelByPosition(p) == reel))
                    {
                        var positions1 =
                            newPositions.Where(p => _reelsEngine.GetReelByPosition(p) == reel).ToList();
                        // Where keeps newReels order, so this list lines up with positions1. For
                        // example, if newPositions is [3, 9, 15] and reel 3 holds 3 and 15, reels
                        // becomes [newReels[0], newReels[2]].
                        var reels = newReels.Where((r, index) => positions1.Any(p => newPositions.IndexOf(p) == index)).ToList();
                        reelActions.Add(
                            new FuncIntervalAction(() => FallDownNewReels(positions1, reels), true)
                        );
                    }
                    else
                    {
                        reelActions.Add(new EmptyIntervalAction(0));
                    }
                }
                // Runs only after every reel's new icons have been dispatched. The incremented
                // counter is what the ReelStoped handler uses to look up this round.
                reelActions.Add(new FuncIntervalAction(() =>
                {
                    group.CollapsingCounter++;
                }, true));

                // This replaces the win lines after they were read above, so later states see the
                // next round's wins.
                response.WinLines = group.CurrentRound.WinLines ?? new List<Line>();

                AbstractAction manAction = new EmptyIntervalAction(0);
                if (_playCollapseSound)
                {
                    manAction = new PlaySoundAction(_reelSoundModel.GetSoundInstance("collapse"));
                }

                // When a collapse win is possible, scatters switch to "collapseAnticipation" and
                // the top reel collapse STB starts, followed by a one-second hold before icons
                // fall.
                if (_anticipationProvider.IsCollapseWinPossible())
                {
                    var topInfo = _slotApi.GetBaseTopReelInfo();
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        SwitchScatterIconsToState("collapseAnticipation");
                        _topReelComponent.StartCollapseStb(topInfo);
                    }, true));
                    actions.Add(new EmptyIntervalAction(1000));
                }
                actions.Add(
                    new ParallelAction(
                        new SequenceAction(reelBangActions),
                        new ParallelAction(
                            new SequenceAction(reelActions),
                            manAction
                        )
                    )
                );

                // Hidden entities are reinitialised only after both drop sequences have run. The
                // next step is a wait of SpinStartDelay before polling for the collapsed state.
                actions.Add(new FuncIntervalAction(() => _reelsEngine.InitHiddenEntities(), true));
                actions.Add(new EmptyIntervalAction(_gameConfig.RegularSpinConfig.SpinStartDelay));
                actions.Add(new ConditionIntervalAction(_reelsEngine.SlotCollapsed).WithDuration(-1));

                // Scatter icons return to "default" and the STB stops only after the slot reports
                // collapsed. The slot is awaited again before the top reel icons are replaced.
                if (_anticipationProvider.IsCollapseWinPossible())
                {
                    var topInfo = _slotApi.GetCollapseTopReelInfo();
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        SwitchScatterIconsToState("default");
                        _topReelComponent.StopCollapseStb(topInfo);
                    }, true));
                }

                actions.Add(new ConditionIntervalAction(_reelsEngine.SlotCollapsed).WithDuration(-1));
                actions.Add(_topReelComponent.ReplaceIconsAfterCollapse(_slotApi.GetBaseTopReelInfo(),
                     _slotApi.GetCollapseTopReelInfo()));
                actions2.Add(_topReelComponent.CollapseTopReel(_slotApi.GetBaseTopReelInfo(), _slotApi.GetCollapseTopReelInfo()));

                response.SpecialSymbolGroups = group.CurrentRound.SpecialSymbolGroups;
                return new ParallelAction(new SequenceAction(actions2), new SequenceAction(actions));
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Scans every entity in the engine and switches only those that have a DrawableIndex
        /// component whose value is one of the scatter ids.
        /// </summary>
        void SwitchScatterIconsToState(string state)
        {
            var entities = _reelsEngine.EntityEngine.GetAllEntities().Array.ToList();
            foreach (var entity in entities)
            {
                if (entity.HasComponent<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                {
                    if (Game159Constants.SCATTER_IDS.Contains(entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))))
                    {
                        _reelsEngine.SwitchIconToState(entity, state);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the win presentation for the given lines. The multiplier win animation and the
        /// top reel win lines run in parallel with a three-phase sequence: icon "anim" animations,
        /// then "collapse" (bang) animations, then removing the banged entities. After that, in
        /// free spins, the round multiplier is shown and written to the panel.
        /// </summary>
        AbstractAction BuildBangAction(List<Line> winLines)
        {
            var positions = winLines.GetPositions();
            var bangActions = new List<AbstractAction>();
            var iconActions = new List<AbstractAction>();
            // The bang sound is stopped and restarted so that it plays again from the start. The
            // win line sound action comes from the provider's actions for the first win line, with
            // the regular sound preferred over the wild one.
            if (_playBangSound)
            {
                var winLineActionProvider = Container.GetService<IWinLineActionProvider>();
                winLineActionProvider.CreateActions(winLines.FirstOrDefault(), "anim");
                var soundAnimation = winLineActionProvider.WinLineRegularSoundAction ??
                                     winLineActionProvider.WinLineWildSoundAction;

                var bangAction = new SequenceIntervalAction(
                    new StopSoundAction(_reelSoundModel.GetSoundInstance("bang")),
                    new PlaySoundAction(_reelSoundModel.GetSoundInstance("bang"))
                );
                bangActions.Add(bangAction);

                if (soundAnimation != null) iconActions.Add(soundAnimation);
            }


            var collapseActions = new List<AbstractAction>();
            foreach (int position in positions)
            {
                int position1 = position;

                // Each cell's phase lasts as long as the longest animation of that name at the
                // position, since the empty interval runs alongside the start call.
                int duration = _iconAnimationHelper.GetMaxAnimDuration(position1, "collapse");
                int duration2 = _iconAnimationHelper.GetMaxAnimDuration(position1, "anim");
                iconActions.Add(new ParallelIntervalAction(
                    new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(position1, "anim", true), false),
                    new EmptyIntervalAction(duration2)
                ));
                bangActions.Add(new ParallelIntervalAction(
                    new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(position1, "collapse", true),
                        false),
                    new EmptyIntervalAction(duration)
                ));

                // This is inside the loop, so with fast spins and at least one position,
                // iconActions ends as a single zero-length action. The "anim" phase and the win
                // line sound are then skipped entirely.
                if (_fastSpinsProvider.IsFastSpinsEnabled)
                {
                    iconActions = new List<AbstractAction>();
                    iconActions.Add(new EmptyIntervalAction(0));
                }

                // Clearing a cell hides its cached animation and sound entities, which moves them
                // into the engine's hidden lists that FallDownNewReels later draws from. The
                // helper's entities at the cell are removed from the cache and their collapse
                // animation is stopped.
                collapseActions.Add(new FuncIntervalAction(() =>
                {
                    var line = _iconAnimationHelper.GetLineIndex(position1);
                    var reel = _iconAnimationHelper.GetReelIndex(position1);
                    var animEntities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reel,
                        line, false);
                    animEntities.ForEach((e) => { _reelsEngine.HideAnimEntity(e); });
                    var soundEntities = _reelsEngine.EntityCacheHolder.GetSoundEntities(reel,
                        line, false);
                    soundEntities.ForEach((e) => { _reelsEngine.HideSoundEntity(e); });
                    var bangAnimEntities = _iconAnimationHelper.GetEntities(position1);
                    bangAnimEntities.ForEach((entity) =>
                    {
                        _reelsEngine.EntityCacheHolder.RemoveEntity(reel, line,
                            entity);
                        _iconAnimationHelper.StopAnimOnEntity(entity, "collapse", true);
                    });
                }, true));
            }

            var actions3 = new List<AbstractAction>();
            actions3.Add(new EmptyIntervalAction(0));
            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                // Assumes a free spins response always carries an InternalCollapsingSpecGroup; the
                // `as` cast is dereferenced directly.
                int mult = (_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).CurrentRound.Multiplier;
                actions3.Add(new SequenceAction(_topReelComponent.ShowMultFloatingText(mult)));
                actions3.Add(new SequenceAction(new FuncIntervalAction(() => { _topReelComponent.UpdateMultOnPanel(mult); }, true)));
            }
            var baseTopInfo = _slotApi.GetBaseTopReelInfo();
            // Win lines on the top reel are animated only when fast spins are off.
            var wonLinesAnimation = _topReelComponent.PlayWinLinesOnTopReel(baseTopInfo, !_fastSpinsProvider.IsFastSpinsEnabled);
            AbstractAction result = new SequenceAction(
                     new  ParallelAction(
                        new FuncIntervalAction(_topReelComponent.PlayWinAnimOnMult, true),
                        wonLinesAnimation,
                    new SequenceAction(
                        new ParallelAction(iconActions),
                        new ParallelAction(bangActions),
                        new ParallelAction(collapseActions)
                )
                ),
                     new SequenceAction(actions3)
                );
            return result;

        }

        /// <summary>
        /// Walks cells from the bottom line upward. Each target position takes the first hidden
        /// animation entity and the first hidden sound entity of its reel, so lower cells get
        /// entities first. The icon id is taken from newReels at the position's index in positions.
        /// Animation and sound may be the same entity, and it is moved only once in that case.
        /// </summary>
        void FallDownNewReels(List<int> positions, List<int> newReels)
        {
            for (int line = (int)_reelsEngine.ReelConfig.LineCount - 1; line >= 0; line--)
            {
                for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
                {

                    int position = (int)(line * _reelsEngine.ReelConfig.ReelCount) + reel;
                    int reelIndex = _iconAnimationHelper.GetReelIndex(position);

                    int lineIndex = _iconAnimationHelper.GetLineIndex(position);
                    if (positions.Contains(position) && _reelsEngine.HiddenAnimationEntities[reelIndex].Any())
                    {
                        var newReel = newReels[positions.IndexOf(position)];
                        var animEntity = _reelsEngine.HiddenAnimationEntities[reelIndex].First();
                        _reelsEngine.HiddenAnimationEntities[reelIndex].Remove(animEntity);
                        var soundEntity = _reelsEngine.HiddenSoundEntities[reelIndex].First();
                        _reelsEngine.HiddenSoundEntities[reelIndex].Remove(soundEntity);
                        FallDownEntity(animEntity, reelIndex, lineIndex, newReel);
                        if (!soundEntity.Equals(animEntity))
                        {
                            FallDownEntity(soundEntity, reelIndex, lineIndex, newReel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the entity's drawable index and records it as the win index for the cell. The
        /// entity is then registered in the cache at the target cell and moved there.
        /// </summary>
        void FallDownEntity(Entity entity, int reel, int line, int drawIndex)
        {
            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawIndex);
            _iconEnumerator.SetWinIndex(reel, line, drawIndex);
            _reelsEngine.EntityCacheHolder.AddEntity(reel, line, false, entity);
            // Falling speed is divided by a smaller number on reels with fewer active megaway
            // lines, and by a smaller one still when a collapse win is possible. For example, with
            // 7 internal lines and 5 on this reel, addition is 0.3. The divisor is then 1.7
            // normally or 1.2 with anticipation.
            var addition = (_reelsEngine.InternalConfig.LineCount - _megawaySizeStorage.LinesCount[reel]) * 0.15f;
            var speed = _anticipationProvider.IsCollapseWinPossible() ? (_gameConfig.RegularSpinConfig.CollapseSpinSpeed /  (1.5f - addition)) : _gameConfig.RegularSpinConfig.CollapseSpinSpeed / (2f - addition);
            _reelsEngine.MoveEntityTo(entity, line, new Vector2D(0, speed), _gameConfig.RegularSpinConfig.AccelerationDuration, _reelsEngine.ReelConfig.GetCollapseStopEasing(reel));
        }

        void FallDownCurrentReels(List<int> bangPositions)
        {
            for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
            {
                for (int line = (int)_reelsEngine.ReelConfig.LineCount - 1, counter = 0; line >= 0; line--)
                {
                    var reelIndex = reel;
                    var lineIndex = line;
                    int position = (int)(lineIndex * _reelsEngine.ReelConfig.ReelCount) + reelIndex;
                    if (bangPositions.Contains(position))
                    {
                        counter++;
                    }
                    else
                    {
                        if (counter > 0)
                        {
                            var closureCounter = counter;
                            // Union merges the animation and sound entities, so an entity that
                            // appears in both is moved once. Each keeps its current drawable
                            // index.
                            var entties = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex, false).Union(_reelsEngine.EntityCacheHolder.GetSoundEntities(reelIndex, lineIndex, false));
                            entties.ForEach((entity) =>
                            {
                                var drawIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                FallDownEntity(entity, reelIndex, lineIndex + closureCounter, drawIndex);
                            });
                            // The icon animation helper's entities at the old cell are then
                            // re-keyed in the cache to the cell they fell to.
                            entties =_iconAnimationHelper.GetEntities(position);
                            entties.ForEach((entity) =>
                            {
                                _reelsEngine.EntityCacheHolder.RemoveEntity(reelIndex, lineIndex, entity);
                                _reelsEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex + closureCounter, entity);
                            });
                        }
                    }
                }
            }
        }
    }
}
