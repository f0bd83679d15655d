/*
 * Drives the per-position frames, scatter reveals and flying pearls of one slot game by adding
 * steps to the entry actions of several game state machine states. The constructor resolves the
 * shared services and wraps existing `EnterAction`s in `SequenceAction`s. Each added step is
 * passed to `LazyAction` as a method that builds its action from `CurrentResponse`. Every frame is
 * a node `frame_{pos}` whose child `frame_pearl` holds a state machine; `UpgradeFrame` sends it
 * events, and `UpdateFrames`, `Fg2AnimationAction` and `ShowInitialFrames` build on
 * `UpgradeFrame`. Three boolean fields are shared across calls: one records that free spins ended,
 * and two let each batch of upgrades play the frame sounds only once.
 */
using ReelEngine.GameStateMachine;
using System;
using Autofac;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src;
using Solrivex.Machines.Slots.Common;
using System.Collections.Generic;
using System.Linq;
using Pulse.Scene;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using Pulse.Actions;
using Pulse;
using ReelEngine.GameComponentsProviders;
using RE = ReelEngine.GameComponents.ReelsEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Autofac.Features.Metadata;
using Pulse.Entities;
using Pulse.Events;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game149
{
    /// <summary>
    /// Has no state of its own beyond the fields below; all behaviour is reached through the state
    /// machine hooks added in the constructor.
    /// </summary>
    public class Game149FrameComponent
    { 
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _gameNode;
        /// <summary>
        /// Found once by id; `Fg2AnimationAction` switches its state machine to `start_{pos}` for
        /// each buzz saw position.
        /// </summary>
        private readonly Node _pearl_move;
        private IFadeReelsProvider _fadeReelsProvider;
        private Random _rnd;
        private ServiceContainer _container;
        private SlotSession _slotSession;       
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected MultiSceneReelsEngineV2 _reelsEngine;
        private ISlotContentManagerProvider _slotContentManagerProvider;
        private IGameResourcesProvider _gameResourceProvider;
        /// <summary>
        /// Set when the end-of-free-spins popup exits. While it is true, `HideAllFrame` hides every
        /// frame even on a non-finished response and `ReplacePearls` returns early. `HideAllFrame`
        /// clears it.
        /// </summary>
        bool _needToTurnOffFrames=false;
        /// <summary>
        /// Gates the `add_frames` sound in `UpgradeFrame`: it plays once while this is true and
        /// then clears it. `UpdateFrames` sets it again before each level batch.
        /// </summary>
        bool _needToReveal = true;
        /// <summary>
        /// Same gating as `_needToReveal`, but for the `upgrade_frames` sound played when a frame
        /// moves from one level to the next.
        /// </summary>
        bool _needToUpgrade = true;

        public Game149FrameComponent(ServiceContainer c)
        {
            _container = c;
            // The `as` cast yields null if the engine is another type, and every method below
            // dereferences `_reelsEngine`.
            _reelsEngine = c.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _slotSession = c.GetService<SlotSession>();
            _rnd = new Random();
            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = c.GetService<ISlotGame>().GameNode;
            _fadeReelsProvider = c.GetService<IFadeReelsProvider>();
            _iconSoundModel = c.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = c.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _pearl_move = _gameNode.FindById("pearl_move");
            _gameResourceProvider = c.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotContentManagerProvider = c.GetService<ISlotContentManagerProvider>();

            // Initial frames are added after the existing init action, so they appear once the
            // initial response has been applied.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                  _gameStateMachine.Init.EnterAction
                , new LazyAction(ShowInitialFrames)
                );
            // After recovery into free spins, the FG2 buzz saw reveal is replayed; other free
            // spins names get an empty action.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
               _gameStateMachine.FreeSpinsRecovery.EnterAction
               , new LazyAction(ShowBuzzSawAnimation)
               );
            // Runs before the original stop action. `showOnStop` true makes `UpdateFrames` skip
            // the response that starts free spins, because the start animation updates the frames
            // itself through `UpdateFramesOnStartFs`.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                 new LazyAction(() => {
                     return UpdateFrames(true, true);
                 }),
                 _gameStateMachine.Stop.EnterAction
                 );

            // The free spins start animation is placed before the existing free spins entry
            // action.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(ShowBeginFsAnimation),
                _gameStateMachine.FreeSpins.EnterAction
                );

            // Frames are hidden before acceleration. `HideAllFrame` builds real work only for a
            // finished free spins response or after the end popup has set `_needToTurnOffFrames`.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(HideAllFrame),
                _gameStateMachine.Accelerate.EnterAction
                );

            // After the popup action and a 100 ms pause, frames are hidden, FG1/FG4 scatters get
            // drawable index 1, and pearls are swapped. `HideAllFrame` clears
            // `_needToTurnOffFrames`, which `ReplacePearls` checks, so these two must keep this
            // order.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
               _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
               new EmptyIntervalAction(100),
               new LazyAction(HideAllFrame),
               new LazyAction(ShowScattersForFg1),
               new LazyAction(ReplacePearls)
               );

            // Only sets the flag; the hiding itself waits for the next `HideAllFrame` call.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                _needToTurnOffFrames = true;
            };
        }

        /// <summary>
        /// Picks the reveal animation by free spins name, but only on the response whose event is
        /// `started`. Any other name or event gives a zero-length action.
        /// </summary>
        AbstractAction ShowBeginFsAnimation()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event == "started")
            {
                switch (response.FreeSpinsInfo.Name)
                {
                    case "FG0":
                        return Fg0AnimationAction();
                    case "FG1":
                        return Fg1AnimationAction();
                    case "FG2":
                        return Fg2AnimationAction();
                    case "FG3":
                        return Fg3AnimationAction();
                    case "FG4":
                        return Fg4AnimationAction();
                }
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Unlike `ShowBeginFsAnimation`, the event is not checked, so any FG2 response gets the
        /// buzz saw reveal.
        /// </summary>
        AbstractAction ShowBuzzSawAnimation()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.IsFreeSpins)
            {
                switch (response.FreeSpinsInfo.Name)
                {
                    case "FG2":
                        return Fg2AnimationAction();
                }
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// The 300 ms pause runs in parallel with the index changes, so the action lasts at least
        /// 300 ms even when no group matches.
        /// </summary>
        AbstractAction ShowScattersForFg1()
        {
            var response = _gameStateMachine.CurrentResponse;
            var actions = new List<AbstractAction>();

            actions.Add(new EmptyIntervalAction(300));


            if (response.IsFreeSpins && (response.FreeSpinsInfo.Name == "FG1" || response.FreeSpinsInfo.Name == "FG4"))
            {
                // Each entity is looked up while the action is built, not when it runs, so it is
                // the entity on the reels at that moment.
                var scatterGroups = response.SpecialSymbolGroups.Where(g => g.Type == "Frame");

                foreach (var scatterGroup in scatterGroups)
                {
                    var scatterEntity = _reelsEngine.GetReelStopedEntities(scatterGroup.FirstPosition).FirstOrDefault();

                    actions.Add(new FuncIntervalAction(() =>
                    {
                        // Sets the component value that `Fg4AnimationAction` and
                        // `Fg2AnimationAction` later read back as drawable index 1.
                        scatterEntity.AddComponent<int>("DrawableIndex", 1);
                    }));
                }
                return new ParallelAction(actions);
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        /// <summary>
        /// Does its work immediately while being built and returns an empty action. On any response
        /// not named FG0, every stopped cell whose drawable index is 10 is set to 7.
        /// </summary>
        AbstractAction ReplacePearls()
        {
            if (_needToTurnOffFrames)
                return new EmptyIntervalAction(0);

            if ((_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name!="FG0")) {
                // `j` walks reels and `i` walks lines, matching the `(reel, line)` argument order
                // of `GetReelStopedEntities`.
                for(int j=0; j < _reelsEngine.ReelConfig.ReelCount; j++)
                {
                    for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
                    {
                        var reel = _reelsEngine.GetReelStopedEntities(j,i).FirstOrDefault();
                        // Components are read through an index looked up by name, the same pattern
                        // used throughout this class.
                        int drawableIndex = reel.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        if (drawableIndex == 10)
                        {
                            reel.AddComponent<int>("DrawableIndex", 7);
                        }
                    }
                }
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Called while a reveal animation is being built, so the `default` event to
        /// `fade_static_icons` is sent at build time. The frame update itself runs later, at its
        /// place in the sequence.
        /// </summary>
        AbstractAction UpdateFramesOnStartFs()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event == "started")
            {
                _container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));

                // `showOnStop` is false so the `started` check in `UpdateFrames` does not skip
                // this response. Animation is off for FG1 and FG4 and on for every other name.
                return UpdateFrames(false, response.FreeSpinsInfo.Name == "FG1" || response.FreeSpinsInfo.Name == "FG4" ? false : true);
            }
            else return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Each Frame group gets its own sequence, and all sequences run in parallel with the
        /// `reveal_scatter` sound. The frame update is inserted 1000 ms before the `anim_0`
        /// animation ends. For a 2500 ms animation: wait 1500 ms, run the frame update, wait 1000
        /// ms, then leave the icon in the `anim_0` state.
        /// </summary>
        AbstractAction Fg0AnimationAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            var actions = new List<AbstractAction>();

            var scatterGroups = response.SpecialSymbolGroups.Where(g => g.Type == "Frame");
            foreach (var scatterGroup in scatterGroups)
            {
                var actionsPerGroup = new List<AbstractAction>();
                var scatterEntity = _reelsEngine.GetReelStopedEntities(scatterGroup.FirstPosition).FirstOrDefault();
                actionsPerGroup.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.StartAnimation(scatterEntity, "anim_0");
                }));

                // The wait is the icon's animation duration minus the 1000 ms that follows the
                // frame update, so the update overlaps the animation's last second.
                actionsPerGroup.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(scatterEntity, "anim_0") - 1000));
                // Only the first group's sequence carries the frame update, because `actions`
                // gains one entry per group. This way all frames are updated once, not once per
                // scatter.
                actionsPerGroup.Add(actions.Count == 0 ? UpdateFramesOnStartFs() : new EmptyIntervalAction(0));
                actionsPerGroup.Add(new EmptyIntervalAction(1000));
                actionsPerGroup.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.SwitchIconToState(scatterEntity, "anim_0");
                }));

                actions.Add(new SequenceAction(actionsPerGroup));
            }

            var parAction = new ParallelAction(
                new ParallelAction(actions),
                new FuncIntervalAction(() =>
                {
                    var instance = _reelsSoundModel.GetSoundInstance("reveal_scatter");
                    instance?.Stop("");
                    // Stopping before playing restarts the sound if it is already running.
                    instance?.Play("");
                }));
            return parAction;
        }

        /// <summary>
        /// Same structure as `Fg0AnimationAction`, using the `open_FG1` animation and a 500 ms
        /// split. The caller passes animation off for FG1, so frames appear without icon
        /// animations.
        /// </summary>
        AbstractAction Fg1AnimationAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            var actions = new List<AbstractAction>();

            var scatterGroups = response.SpecialSymbolGroups.Where(g => g.Type == "Frame");
            foreach (var scatterGroup in scatterGroups)
            {
                var actionsPerGroup = new List<AbstractAction>();
                var scatterEntity = _reelsEngine.GetReelStopedEntities(scatterGroup.FirstPosition).FirstOrDefault();
                actionsPerGroup.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.StartAnimation(scatterEntity, "open_FG1");
                }));

                actionsPerGroup.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(scatterEntity, "open_FG1") - 500));
                actionsPerGroup.Add(actions.Count == 0 ? UpdateFramesOnStartFs() : new EmptyIntervalAction(0));
                actionsPerGroup.Add(new EmptyIntervalAction(500));
                actionsPerGroup.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.SwitchIconToState(scatterEntity, "open_FG1");
                }));
                actions.Add(new SequenceAction(actionsPerGroup));

            }

            var parAction = new ParallelAction(
                new ParallelAction(actions),
                new FuncIntervalAction(() =>
                {
                    var instance = _reelsSoundModel.GetSoundInstance("reveal_scatter");
                    instance?.Stop("");
                    instance?.Play("");
                }));
            return parAction;
        }

        /// <summary>
        /// Works only on BuzzSaw groups and chains every group into one `SequenceAction`, so saws
        /// reveal one after another rather than in parallel.
        /// </summary>
        AbstractAction Fg2AnimationAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            var previousResponse = _gameStateMachine.PreviousResponse;
            if (response.SpecialSymbolGroups == null ||
                !response.SpecialSymbolGroups.Any(g => g.Type == "BuzzSaw"))
            {
                return new EmptyIntervalAction(0);
            }
            var actions = new List<AbstractAction>();

            var scatterGroups = response.SpecialSymbolGroups.Where(g => g.Type == "BuzzSaw");
            foreach (var group in scatterGroups)
            {
                
                var scatterEntity = _reelsEngine.GetReelStopedEntities(group.FirstPosition).FirstOrDefault();
                var drawableIndex = scatterEntity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                // If the cell does not already show drawable index 1, it is replaced with id 1 and
                // its icon is rebuilt before any animation. This happens at build time.
                if (drawableIndex != 1)
                {
                    var multySceneIconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
                    Game141HelperComponent.ReplaceEntityId(_reelsEngine, multySceneIconResourceProvider, scatterEntity, 1);
                    Game141HelperComponent.AddIconToEntity(_reelsEngine, multySceneIconResourceProvider, scatterEntity);
                }


                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.StartAnimation(scatterEntity, "open_FG2");
                    var instance = _reelsSoundModel.GetSoundInstance("reveal_scatter");
                    instance?.Stop("");
                    instance?.Play("");
                }));
                actions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(scatterEntity, "open_FG2") - 500));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // The pearl move state is named after the saw's position, for example
                    // `start_7` for position 7.
                    _pearl_move.StateMachine.SwitchToState($"start_{group.FirstPosition}");
                }));

                // The saw's own frame goes to its `CollectCount` level, without icon animation or
                // sound.
                actions.Add(UpgradeFrame(group.FirstPosition, group.CollectCount.Value, false, false));

                if (group.Positions2d!= null)
                {
                    // `Positions2d` pairs row 0, the levels, with row 1, the positions, by index.
                    // With `[[2,3],[4,9]]` this adds `UpgradeFrame(4,2)` and then
                    // `UpgradeFrame(9,3)`, each waiting for the previous one.
                    for(int i = 0; i < group.Positions2d[0].Count; i++)
                    {
                        actions.Add(UpgradeFrame(group.Positions2d[1][i].Value, group.Positions2d[0][i].Value, false, false));
                    }
                }
                actions.Add(new EmptyIntervalAction(500));
                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.SwitchIconToState(scatterEntity, "open_FG2");
                }));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Chooses cells from the response grid rather than from groups. Every cell whose symbol
        /// value is 1 gets an `open_FG3` reveal. `ViewReels` is indexed reel first, then row,
        /// matching the `(reel, line)` lookup.
        /// </summary>
        AbstractAction Fg3AnimationAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            var actions = new List<AbstractAction>();


            for (int i = 0; i < response.ViewReels.Count; i++)
            {
                for (var j = 0; j < response.ViewReels[i].Count; j++)
                {
                    // A list is created for every cell but is used only when the cell holds the
                    // scatter value.
                    var actionsPerGroup = new List<AbstractAction>();
                    if (response.ViewReels[i][j] == 1)
                    {
                        
                        var scatterEntity = _reelsEngine.GetReelStopedEntities(i, j).FirstOrDefault();
                            
                        actionsPerGroup.Add(new FuncIntervalAction(() =>{
                            _reelsEngine.StartAnimation(scatterEntity, "open_FG3");
                        }));
                            
                        actionsPerGroup.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(scatterEntity, "open_FG3") - 500));
                        // As in the other reveals, only the first matching cell's sequence runs
                        // the frame update.
                        actionsPerGroup.Add(actions.Count == 0 ? UpdateFramesOnStartFs() : new EmptyIntervalAction(0));
                        actionsPerGroup.Add(new EmptyIntervalAction(500));
                        actionsPerGroup.Add(new FuncIntervalAction(() => {
                            _reelsEngine.SwitchIconToState(scatterEntity, "open_FG3");
                        }));
                            
                        actions.Add(new SequenceAction(actionsPerGroup));
                        
                    }                    
                }
            }
            var parAction = new ParallelAction(
                new ParallelAction(actions),
                new FuncIntervalAction(() =>
                {
                    var instance = _reelsSoundModel.GetSoundInstance("reveal_scatter");
                    instance?.Stop("");
                    instance?.Play("");
                }));
            return parAction;            
        }

        /// <summary>
        /// Selects cells by the drawable index on the stopped entities, not by the response grid.
        /// It therefore sees index changes made on the client, such as those from
        /// `ShowScattersForFg1`.
        /// </summary>
        AbstractAction Fg4AnimationAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            var actions = new List<AbstractAction>();
            
            for (int i = 0; i < response.ViewReels.Count; i++)
            {
                for (var j = 0; j < response.ViewReels[i].Count; j++)
                {
                    var actionsPerGroup = new List<AbstractAction>();
                    Entity reel = _reelsEngine.GetReelStopedEntities(i, j).FirstOrDefault();
                    var drawableIndex = reel.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    if (drawableIndex == 1)
                    {
                        var scatterEntity = _reelsEngine.GetReelStopedEntities(i, j).FirstOrDefault();

                        actionsPerGroup.Add(new FuncIntervalAction(() => {
                            _reelsEngine.StartAnimation(scatterEntity, "open_FG4");
                        }));

                        actionsPerGroup.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(scatterEntity, "open_FG4") - 500));
                        actionsPerGroup.Add(actions.Count == 0 ? UpdateFramesOnStartFs() : new EmptyIntervalAction(0));
                        actionsPerGroup.Add(new EmptyIntervalAction(500));
                        actionsPerGroup.Add(new FuncIntervalAction(() => {
                            _reelsEngine.SwitchIconToState(scatterEntity, "open_FG4");
                        }));


                        actions.Add(new SequenceAction(actionsPerGroup));
                    }
                }
            }
            var parAction = new ParallelAction(
                new ParallelAction(actions),
                new FuncIntervalAction(() =>
                {
                    var instance = _reelsSoundModel.GetSoundInstance("reveal_scatter");
                    instance?.Stop("");
                    instance?.Play("");
                }));
            return parAction;
        }

        /// <summary>
        /// Builds one sequence: four batches for Frame groups at levels 0, 1, 2 and 3, in that
        /// order, then the FrameOverfilled pearl flights. Upgrades inside a batch run in parallel.
        /// Frames whose position and level already appeared in the previous response are skipped,
        /// so only new or changed frames animate. Frame groups with any other `CollectCount` are
        /// not animated here.
        /// </summary>
        AbstractAction UpdateFrames(bool showOnStop, bool useAnimation = true)
        {
            var response = _gameStateMachine.CurrentResponse;
            var previousResponse = _gameStateMachine.PreviousResponse;
            if (response.SpecialSymbolGroups == null ||
                !response.SpecialSymbolGroups.Any(g => g.Type == "Frame" || g.Type == "FrameOverfilled"))
            {
                return new EmptyIntervalAction(0);
            }

            // With `showOnStop` set, the response that starts free spins is left to
            // `UpdateFramesOnStartFs`, so the frames are not drawn twice.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event == "started" && showOnStop)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                _needToUpgrade = true;
                _needToReveal = true;
                var actions = new List<AbstractAction>();

                // `CollectCount` is nullable; a group with a null count matches none of the four
                // level filters.
                var scatterGroups = response.SpecialSymbolGroups.Where(g => g.Type == "Frame" && g.CollectCount==0);
                var scatterGroupsLevel1 = response.SpecialSymbolGroups.Where(g => g.Type == "Frame" && g.CollectCount==1);
                var scatterGroupsLevel2 = response.SpecialSymbolGroups.Where(g => g.Type == "Frame" && g.CollectCount==2);
                var scatterGroupsLevel3 = response.SpecialSymbolGroups.Where(g => g.Type == "Frame" && g.CollectCount==3);
                var scatterGroupOverfilled = response.SpecialSymbolGroups.Where(g => g.Type == "FrameOverfilled");

                IEnumerable<SpecialSymbolGroup> previousFrameUpgrades;
                IEnumerable<SpecialSymbolGroup> previousFrameOverfilledUpgrades;
                // The previous response is ignored when free spins just started or it has no Frame
                // groups, so every current frame counts as new and is drawn.
                if ((((response.IsFreeSpins && response.FreeSpinsInfo.Event == "started") || previousResponse == null || previousResponse.SpecialSymbolGroups == null || !previousResponse.SpecialSymbolGroups.Any(g => g.Type == "Frame"))))
                    previousFrameUpgrades = null;
                else
                    previousFrameUpgrades = previousResponse.SpecialSymbolGroups.Where(g => g.Type == "Frame");

                if ((((response.IsFreeSpins && response.FreeSpinsInfo.Event == "started") || previousResponse == null || previousResponse.SpecialSymbolGroups == null || !previousResponse.SpecialSymbolGroups.Any(g => g.Type == "FrameOverfilled"))))
                    previousFrameOverfilledUpgrades = null;
                else
                    previousFrameOverfilledUpgrades = previousResponse.SpecialSymbolGroups.Where(g => g.Type == "FrameOverfilled");

                var actionsForPosition = new List<AbstractAction>();
                // The zero-length seed keeps each `ParallelAction` non-empty. For the last batch
                // it also means `Count > 1` signals at least one pearl.
                actionsForPosition.Add(new EmptyIntervalAction(0));

                foreach (var group in scatterGroups)
                {
                    // A group is skipped only when a previous Frame or FrameOverfilled group has
                    // the same first position and the same count. If position 7 was at level 1 and
                    // is now at level 2, no match is found and `UpgradeFrame(7,2)` is added.
                    if ((previousFrameUpgrades == null || !previousFrameUpgrades.Any(g => g.Positions.FirstOrDefault() == group.Positions.FirstOrDefault() && g.CollectCount == group.CollectCount)) &&
                        (previousFrameOverfilledUpgrades == null || !previousFrameOverfilledUpgrades.Any(g => g.Positions.FirstOrDefault() == group.Positions.FirstOrDefault() && g.CollectCount == group.CollectCount)))
                    {
                        actionsForPosition.Add(UpgradeFrame(group.Positions.FirstOrDefault().Value, group.CollectCount.Value, useAnimation, true));
                    }
                }
                int animDuration = useAnimation ? 1000 : 0;
                // The flag reset runs when the batch starts, so each level batch can play one
                // `add_frames` sound and one `upgrade_frames` sound.
                actions.Add(new SequenceAction(new FuncIntervalAction(() => { _needToReveal = true; _needToUpgrade = true; }), new ParallelAction(actionsForPosition)));
                actionsForPosition = new List<AbstractAction>();
                actionsForPosition.Add(new EmptyIntervalAction(0));

                foreach (var group in scatterGroupsLevel1)
                {
                    if ((previousFrameUpgrades == null || !previousFrameUpgrades.Any(g => g.Positions.FirstOrDefault() == group.Positions.FirstOrDefault() && g.CollectCount == group.CollectCount)) &&
                        (previousFrameOverfilledUpgrades == null || !previousFrameOverfilledUpgrades.Any(g => g.Positions.FirstOrDefault() == group.Positions.FirstOrDefault() && g.CollectCount == group.CollectCount)))
                    {
                        actionsForPosition.Add(UpgradeFrame(group.Positions.FirstOrDefault().Value, group.CollectCount.Value, useAnimation, true));
                    }
                }

                actions.Add(new SequenceAction(new FuncIntervalAction(() => { _needToReveal = true;  _needToUpgrade = true; }), new ParallelAction(actionsForPosition)));
                actionsForPosition = new List<AbstractAction>();
                actionsForPosition.Add(new EmptyIntervalAction(0));

                foreach (var group in scatterGroupsLevel2)
                {
                    if ((previousFrameUpgrades == null || !previousFrameUpgrades.Any(g => g.Positions.FirstOrDefault() == group.Positions.FirstOrDefault() && g.CollectCount == group.CollectCount)) &&
                        (previousFrameOverfilledUpgrades == null || !previousFrameOverfilledUpgrades.Any(g => g.Positions.FirstOrDefault() == group.Positions.FirstOrDefault() && g.CollectCount == group.CollectCount)))
                    {
                        actionsForPosition.Add(UpgradeFrame(group.Positions.FirstOrDefault().Value, group.CollectCount.Value, useAnimation, true));
                    }
                }

                actions.Add(new SequenceAction(new FuncIntervalAction(() => { _needToReveal = true; _needToUpgrade = true; }), new ParallelAction(actionsForPosition)));
                actionsForPosition = new List<AbstractAction>();
                actionsForPosition.Add(new EmptyIntervalAction(0));

                foreach (var group in scatterGroupsLevel3)
                {
                    if ((previousFrameUpgrades == null || !previousFrameUpgrades.Any(g => g.Positions.FirstOrDefault() == group.Positions.FirstOrDefault() && g.CollectCount == group.CollectCount)) &&
                        (previousFrameOverfilledUpgrades == null || !previousFrameOverfilledUpgrades.Any(g => g.Positions.FirstOrDefault() == group.Positions.FirstOrDefault() && g.CollectCount == group.CollectCount)))
                    {
                        actionsForPosition.Add(UpgradeFrame(group.Positions.FirstOrDefault().Value, group.CollectCount.Value, useAnimation, true));
                    }
                }

                actions.Add(new SequenceAction(new FuncIntervalAction(() => { _needToReveal = true; _needToUpgrade = true; }), new ParallelAction(actionsForPosition)));
                actionsForPosition = new List<AbstractAction>();
                actionsForPosition.Add(new EmptyIntervalAction(0));

                int durationPearl = 0;

                // Each overfilled group flies a freshly loaded `feature.scene` node from its
                // previous position to its first position. The node is drawn above everything and
                // removed when the flight ends.
                foreach (var group in scatterGroupOverfilled)
                {
                    var pearlActions = new List<AbstractAction>();
                    Entity oldPosEntity = _reelsEngine.GetReelStopedEntities(group.PreviousPositions.FirstOrDefault().Value).FirstOrDefault();
                    Entity targetEntity = _reelsEngine.GetReelStopedEntities(group.FirstPosition).FirstOrDefault();

                    var node = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "feature.scene");
                    node.DrawOrder = int.MaxValue;
                    _gameNode.AddChild(node);               

                    //двигаем пирри на позицию объекта
                    var gameHolder = _gameResourceProvider.SlotNode;

                    // Icon position plus the holder offset, scaled by the slot node's first child
                    // and shifted by that child's position. For example, (100,50) plus (20,10) at
                    // scale 0.5 with child position (300,200) gives (360,230).
                    var iconPosition = oldPosEntity.Get<Pulse.Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("Position")) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                    iconPosition = new Vector2D(
                        iconPosition.X * gameHolder.Children[0].TransformModel.Scale.X, 
                        iconPosition.Y * gameHolder.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

                    node.TransformModel.Position = iconPosition;

                    // At build time, the current response's Frame group at the target position
                    // takes the overfilled count, so later reads of this response see the upgraded
                    // level.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                    {
                        for (var i = 0; i < _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Count; i++)
                        {
                            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups[i].Type == "Frame" && _gameStateMachine.CurrentResponse.SpecialSymbolGroups[i].Positions != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups[i].FirstPosition == group.FirstPosition)
                            {
                                _gameStateMachine.CurrentResponse.SpecialSymbolGroups[i].CollectCount = group.CollectCount;
                            }
                        }
                    }

                    var targetIconPosition = targetEntity.Get<Pulse.Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("Position")) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                    targetIconPosition = new Vector2D(
                        targetIconPosition.X * gameHolder.Children[0].TransformModel.Scale.X,
                        targetIconPosition.Y * gameHolder.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

                    // Overwritten on every group, so the sound delay below uses the last
                    // overfilled group's animation duration.
                    durationPearl = _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(oldPosEntity, "anim_" + group.CollectCount);
                    // The flight takes a fixed 600 ms in a straight line. Each value change moves
                    // the node, because the action only interpolates a value.
                    var moveAction = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = 600,
                        StartValue = iconPosition,
                        EndValue = new Vector2D(targetIconPosition.X,targetIconPosition.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    moveAction.ValueChange += (pos) =>
                    {
                        node.TransformModel.Position = pos;
                    };

                    // Flight order: the source icon plays `anim_{count}`. Then 300 ms before that
                    // animation ends, the pearl state is shown. After those 300 ms the node flies,
                    // is removed and deinitialised, and the target frame is upgraded silently.
                    pearlActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsEngine.SwitchIconToState(oldPosEntity, "anim_" + group.CollectCount);
                    }));
                    pearlActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(oldPosEntity, "anim_" + group.CollectCount) - 300));
                    pearlActions.Add(new FuncIntervalAction(() =>
                    {
                        node.StateMachine.SwitchToState("pearl_" + group.CollectCount);
                    }));
                    pearlActions.Add(new EmptyIntervalAction(300));
                    pearlActions.Add(moveAction);

                    pearlActions.Add(new FuncIntervalAction(() =>
                    {
                        node.StateMachine.SwitchToState("default");
                        //удаление пирри
                        _gameNode.RemoveChild(node);
                        node.Deinitialize();
                    }));
                    pearlActions.Add(UpgradeFrame(group.Positions.FirstOrDefault().Value, group.CollectCount.Value, false, false));

                    actionsForPosition.Add(new SequenceAction(pearlActions));
                }
                // sound


                if (actionsForPosition.Count > 1)
                    actionsForPosition.Add(new SequenceAction(new EmptyIntervalAction(durationPearl), new FuncIntervalAction(() =>
                    {
                        // Added only when at least one pearl exists besides the seed. The sound
                        // starts after `durationPearl`, in parallel with the flights.
                        var instance = _reelsSoundModel.GetSoundInstance("pearl_fly");
                        instance?.Stop("");
                        instance?.Play("");
                    })));

                // The pearl flights and their sound form the final step, after all four level
                // batches have finished.
                actions.Add(new ParallelAction(actionsForPosition));

                return new SequenceAction(actions);
            }
        }

        /// <summary>
        /// The icon step runs first, then the frame step. The icon plays `anim_{level}` for 1000
        /// ms, only when requested and only if the cell's drawable index is 10. The frame step is
        /// built only if no active `frame_pearl` state id contains `frame_{level}`, so a frame
        /// already at that level is left untouched.
        /// </summary>
        AbstractAction UpgradeFrame(int pos, int level, bool startAnimation = true, bool isNeedSound=false)
        {
            var actionsForPosition = new List<AbstractAction>();
            actionsForPosition.Add(new EmptyIntervalAction(0));

            // Frame nodes are named by the same position index used for
            // `GetReelStopedEntities(pos)`.
            Node frame = _gameNode.FindById($"frame_{pos}");

            var animations = new List<AbstractAction>();
            animations.Add(new EmptyIntervalAction(0));
            if (startAnimation)
            {
                Entity entity = _reelsEngine.GetReelStopedEntities(pos).FirstOrDefault();
                var drawableIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                if (drawableIndex == 10)
                {
                    animations.Add(new FuncIntervalAction(() =>
                    {
                        _reelsEngine.SwitchIconToState(entity, $"anim_{level}");
                    }));
                    animations.Add(new EmptyIntervalAction(1000));
                }
            }
            if (!frame.FindById("frame_pearl").StateMachine.AnyActiveState(st => st.Id.Contains($"frame_{level}")))
            {
                actionsForPosition.Add(new FuncIntervalAction(() =>
                {
                    // Checked when the action runs. If no state for the level below is active, the
                    // frame is shown fresh with `frame_{level}_show`. Otherwise the transition
                    // event is sent; for level 2 with `frame_1_show` active, that is `frame_1_2`.
                    if (!frame.FindById("frame_pearl").StateMachine.AnyActiveState(st => st.Id.Contains($"frame_{level-1}")))
                    {
                        frame.FindById("frame_pearl").StateMachine.SendEvent(new ParamEvent<string>($"frame_{level}_show"));

                        // Only the first frame shown while the flag is set plays the sound, so
                        // many frames appearing together produce one `add_frames` sound.
                        if (_needToReveal & isNeedSound)
                        {
                            var instance = _reelsSoundModel.GetSoundInstance("add_frames");
                            instance?.Stop("");
                            instance?.Play("");
                            _needToReveal = false;
                        }
                    }
                    else
                    {
                        frame.FindById("frame_pearl").StateMachine.SendEvent(new ParamEvent<string>($"frame_{level - 1}_{level}"));

                        if (_needToUpgrade & isNeedSound)
                        {
                            var instance = _reelsSoundModel.GetSoundInstance("upgrade_frames");
                            instance?.Stop("");
                            instance?.Play("");
                            _needToUpgrade = false;
                        }
                    }
                }));

                actionsForPosition.Add(new FuncIntervalAction(() =>
                {
                    // Sent after either branch, so the frame ends in its level's show state
                    // whether it appeared fresh or was upgraded.
                    frame.FindById("frame_pearl").StateMachine.SendEvent(new ParamEvent<string>($"frame_{level}_show"));
                }));

                // The wait equals the show state's enter action duration, so callers that sequence
                // after `UpgradeFrame` continue only once the frame is shown. The cast requires
                // that enter action to be an interval action.
                actionsForPosition.Add(new EmptyIntervalAction((frame.FindById("frame_pearl").StateMachine.FindStateById($"frame_{level}_show").EnterAction as AbstractIntervalAction).Duration));                
            }
            return new SequenceAction(
                    new SequenceAction(animations),
                    new SequenceAction(actionsForPosition));
        }

        /// <summary>
        /// Hides frames only for a finished free spins response or after the end popup set
        /// `_needToTurnOffFrames`. A normal spin with the flag clear returns at once.
        /// </summary>
        AbstractAction HideAllFrame()
        {
            var actions = new List<AbstractAction>();

            if ((!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished") && !_needToTurnOffFrames)
            {
                return new EmptyIntervalAction(0);
            }
            // Walks the fixed positions 0 to 14 that the `frame_{i}` nodes are named by. All
            // positions hide in parallel.
            for (int i=0; i < 15; i++)
            {
                var entity = _reelsEngine.GetReelStopedEntities(i).FirstOrDefault();
                var actionsForPosition = new List<AbstractAction>();
                Node frame = _gameNode.FindById($"frame_{i}");

                actionsForPosition.Add(new FuncIntervalAction(() =>
                {
                    // The entity and frame are captured at build time; the component removal and
                    // the `hide` event happen when the action runs.
                    entity.RemoveComponent("TopLayerIcon");
                    frame.FindById("frame_pearl").StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }));

                actionsForPosition.Add(new EmptyIntervalAction((frame.FindById("frame_pearl").StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction).Duration));


                actions.Add(new SequenceAction(actionsForPosition));
            }
            // Cleared while the action is being built, before the hide has played, so later checks
            // in the same popup sequence already see false.
            _needToTurnOffFrames = false;
            return new ParallelAction(actions);
        }

        /// <summary>
        /// On init, each Frame group's frame is set straight to its `CollectCount` level, with no
        /// icon animation or sound. All frames are set in parallel.
        /// </summary>
        AbstractAction ShowInitialFrames()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null ||
                !response.SpecialSymbolGroups.Any(g => g.Type == "Frame"))
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();

            var scatterGroups = response.SpecialSymbolGroups.Where(g => g.Type == "Frame");
            foreach (var scatterGroup in scatterGroups)
            {
                actions.Add(UpgradeFrame(scatterGroup.Positions.FirstOrDefault().Value, scatterGroup.CollectCount.Value, false, false));
            }

            return new ParallelAction(actions);
        }
    }
}
