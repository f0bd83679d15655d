/*
 * Adds a cupid feature on top of the slot's game state machine. It wraps the enter actions of
 * several states so that, when each state runs, the special symbol groups of the current spin
 * response are turned into timed action sequences. Heart scenes are loaded and placed under twenty
 * holder nodes, and a free-spins counter text is kept in step with collect counts. On Stop, an
 * "Add_CountAggregator" response plays cupid shot animations that add hearts, add free spins or
 * start the target animation. When free spins begin or recover, StickyWild entities are created on
 * the reels, and two entity systems registered at construction are configured to act on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game116
{
    /// <summary>
    /// Holds no state of its own between spins: every method reads the state machine's
    /// CurrentResponse when its action is built, and the heart nodes parented under _stickyHolders
    /// are the only visual state carried from one spin to the next.
    /// </summary>
    public class Game116CupidFeatureComponent
    {
        protected readonly MultiSceneReelsEngine ReelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private Node _gameNode;
        private ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelsSoundModel;
        private Node _freeSpinsTarget;
        private Node _bonusFS;
        private Node _freeSpinsCount;
        private Node _stickyWildsHolders;
        private Node _cupid;
        private BitmapTextNode _freeSpinsText;
        private BitmapTextNode _freeSpinsTextAdd;
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        private Game104FloatingFeatureProvider _floatingProvider;
        private BaseSlotSoundController _slotSoundController;
        /// <summary>
        /// Indexed directly by the position values in the response groups, so those values must
        /// fall within the twenty entries added in the constructor.
        /// </summary>
        private List<Node> _stickyHolders = new List<Node>();
        public Game116CupidFeatureComponent(ServiceContainer container)
        {
            _container = container;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            var gameNode = container.GetService<ISlotGame>().GameNode;
            _iconResourceProvider =
                container.GetService<IIconResourceProvider>() as
                    IMultiSceneIconResourceProvider;
            _floatingProvider = _container.GetService<Game104FloatingFeatureProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _slotContentManagerProvider =
                _container.GetService<ISlotContentManagerProvider>();
            ReelEngine =
                container.GetService<ISlotGameEngineProvider>()
                    .GameEngine as MultiSceneReelsEngine;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _freeSpinsTarget = _gameNode.FindById("freeSpinsTarget");
            _freeSpinsCount = _gameNode.FindById("freeSpinsCount");
            _cupid = _gameNode.FindById("cupid");
            _freeSpinsText = _gameNode.FindById<BitmapTextNode>("freeSpinsText");
            _freeSpinsTextAdd = _gameNode.FindById<BitmapTextNode>("freeSpinsTextAdd");
            _bonusFS = _gameNode.FindById("bonusFS");
            _stickyWildsHolders = _gameNode.FindById("StickyWildsHolders");
            // Holders are looked up as stickyWild_0 through stickyWild_19, so list index i matches
            // position value i used later (for example, position 7 lands in stickyWild_7).
            for (var i = 0; i < 20; i++)
            {
                _stickyHolders.Add(_gameNode.FindById($"stickyWild_{i}"));
            }

            // The existing Init enter action runs first and the restore sequence is appended after
            // it, so hearts and the counter are rebuilt from the response after the game has
            // initialised.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                _gameStateMachine.Init.EnterAction,
                new LazyAction(RestoreCupidState)
            );

            // After the end-of-free-spins popup's own action, the holders are reconciled against
            // the response so hearts that no longer apply are removed.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new LazyAction(SetInitialCupidState)
            );

            // ParallelAction runs the cupid state refresh at the same time as the existing
            // Stopping action rather than delaying it until stopping has finished.
            _gameStateMachine.Stopping.EnterAction = new ParallelAction(
                new LazyAction(SetInitialCupidState),
                _gameStateMachine.Stopping.EnterAction
            );

            // Cupid shots are queued after the Stop action, so they play only once the reels have
            // come to rest.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(CreateCupidAction)
            );

            // The same sticky wild creation runs from both the popup and recovery paths, so a
            // resumed free-spins session shows the same StickyWild entities as a fresh one.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new LazyAction(CreateStickyWilds)
            );

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(CreateStickyWilds)
            );

            // The bonusFS "hide" event is followed by a pause of 1000 before BeginFreeSpins
            // completes; the matching "show" is sent when the end popup exits.
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpins.EnterAction,
                new SequenceAction(new FuncIntervalAction(() => {
                    _bonusFS.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }),new EmptyIntervalAction(1000))
            );
            _gameStateMachine.EndFreeSpinsPopup.Exited += () => {
                // StickyWild entities created by CreateStickyWilds are removed by tag here, so
                // they do not carry over into regular spins.
                ReelEngine.RemoveEntitiesByFilter(_iconResourceProvider, new string[] { "StickyWild" });
                _bonusFS.StateMachine.SendEvent(new ParamEvent<string>("show"));
            };
            // Recovery sends "hide_r" instead of "hide" and does it on the Entered event, not
            // through the enter action chain.
            _gameStateMachine.FreeSpinsRecovery.Entered += () => {
                _bonusFS.StateMachine.SendEvent(new ParamEvent<string>("hide_r"));
            };
            CreateSystems();
        }

        private void CreateSystems()
        {
            // Configured with the StickyWild tag and the AccelerationInterpolate and
            // BrakingCalculationInfo component names at update order 101, ahead of the cache
            // system at 501.
            new RemoveComponentsSystem(ReelEngine.EntityEngine, "StickyWild", new string[] { "AccelerationInterpolate", "BrakingCalculationInfo" })
            {
                UpdateOrder = 101
            }.Register();
            // Uses the StickyWild component index, so only entities carrying that component are
            // passed to the entity cache holder, in AddAsEquitable mode for both cache modes.
            new UpdateEntityCacheSystem(ReelEngine.EntityEngine, ReelEngine.EntityCacheHolder,
                new[]
                {
                    ReelEngine.EntityEngine.GetComponentIndex("StickyWild")
                }, UpdateEntityCacheMode.AddAsEquitable,
                UpdateEntityCacheMode.AddAsEquitable)
            {
                UpdateOrder = 501
            }.Register();
        }

        /// <summary>
        /// Rebuilds hearts and the counter on Init without animation: each PreviousPositions entry
        /// of the "CountAggregator"/"sticky" group gets a fresh scene in "default" state, and the
        /// "freeSpin" group's CollectCount is written to the counter text.
        /// </summary>
        private AbstractAction RestoreCupidState()
        {
            // Comparing with true also covers a null SpecialSymbolGroups, which yields a
            // zero-length action instead of an exception.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Any(x => x.Type == "CountAggregator") != true)
            {
                return new EmptyIntervalAction(0);
            }
            var actionList = new List<AbstractAction>();
            var stickyGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "CountAggregator" && x.SubType == "sticky");
            var fsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "CountAggregator" && x.SubType == "freeSpin");
            if (stickyGroup != null)
            {
                foreach (var pos in stickyGroup.PreviousPositions)
                {
                    // The scene is loaded while the sequence is built but attached only when the
                    // action runs, and each position gets its own instance.
                    var featureScene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(
                        _slotContentManagerProvider.GetSlotContentManager(),
                        "feature_stickyWilds.scene");
                    actionList.Add(new FuncIntervalAction(() =>
                    {
                        _stickyHolders[pos.Value].AddChild(featureScene);
                        featureScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }));
                }
            }
            if (fsGroup != null)
            {
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _freeSpinsText.Text = fsGroup.CollectCount.ToString();
                }));
            }
            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Reconciles the holders with the "CountAggregator" sticky positions. A missing heart is
        /// created, an existing heart is sent the new state, and a heart outside the list is
        /// removed and disposed. The counter text is then set from the "freeSpin" group.
        /// </summary>
        private AbstractAction SetInitialCupidState()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Any(x => x.Type == "CountAggregator") != true)
            {
                return new EmptyIntervalAction(0);
            }
            var actionList = new List<AbstractAction>();
            var stickyGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "CountAggregator" && x.SubType == "sticky");
            var fsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "CountAggregator" && x.SubType == "freeSpin");
            if (stickyGroup != null)
            {
                foreach (var pos in stickyGroup.PreviousPositions)
                {
                    // Only the first child of a holder is treated as its heart, so a holder is
                    // expected to hold at most one scene.
                    if (_stickyHolders[pos.Value].Children.Count == 0)
                    {
                        var featureScene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(
                        _slotContentManagerProvider.GetSlotContentManager(),
                            "feature_stickyWilds.scene");
                        // IsBetChanged is read while the sequence is built, not when the action
                        // runs, so every heart in this pass uses the same state.
                        var state = _floatingProvider.IsBetChanged ? "anim" : "default";
                        actionList.Add(new FuncIntervalAction(() =>
                        {
                            _stickyHolders[pos.Value].AddChild(featureScene);
                            if (state == "anim")
                            {
                                // Stop before Play restarts the sound for each animated heart
                                // instead of layering another instance over a playing one.
                                _reelsSoundModel.GetSoundInstance("showHearts").Stop();
                                _reelsSoundModel.GetSoundInstance("showHearts").Play();
                            }
                            featureScene.StateMachine.SendEvent(new ParamEvent<string>(state));
                        }));
                    }
                    else 
                    {
                        var featureScene = _stickyHolders[pos.Value].Children[0] as Node;
                        var state = _floatingProvider.IsBetChanged ? "anim" : "default";
                        actionList.Add(new FuncIntervalAction(() =>
                        {
                            if (state == "anim")
                            {
                                _reelsSoundModel.GetSoundInstance("showHearts").Stop();
                                _reelsSoundModel.GetSoundInstance("showHearts").Play();
                            }
                            featureScene.StateMachine.SendEvent(new ParamEvent<string>(state));
                        }));
                    }
                }
                // Example: with PreviousPositions {3, 7} and holders 3, 5 and 7 each holding a
                // heart, holders 3 and 7 are updated by the loop above and holder 5 is cleared
                // here.
                for (int i = 0; i < _stickyHolders.Count; i++)
                {
                    if (_stickyHolders[i].Children.Count > 0 && !stickyGroup.PreviousPositions.Contains(i))
                    {
                        // Copying i into index gives each deferred action its own holder index
                        // instead of the loop variable's final value.
                        var index = i;
                        actionList.Add(new FuncIntervalAction(() =>
                        {
                            // Children are copied before RemoveAllChildren so that the removed
                            // nodes can still be disposed afterwards.
                            var list = new List<BaseNode>(_stickyHolders[index].Children);
                            _stickyHolders[index].RemoveAllChildren();
                            foreach (var node in list)
                            {
                                node.Dispose();
                            }

                        }));
                    }
                }
            }
            if (fsGroup != null)
            {

                // The counter plays its "change" animation only when IsBetChanged is set.
                // Otherwise the text changes silently.
                if (_floatingProvider.IsBetChanged)
                {
                    actionList.Add(new FuncIntervalAction(() =>
                    {
                        _freeSpinsCount.StateMachine.SendEvent(new ParamEvent<string>("change"));
                    }));
                }
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _freeSpinsText.Text = fsGroup.CollectCount.ToString();
                }));
            }
            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Plays the cupid shots for the current response's "Add_CountAggregator" groups with the
        /// background sound paused. The sticky, free-spin and start sections are queued in that
        /// order in one sequence, so they play one after another before the background sound
        /// resumes.
        /// </summary>
        private AbstractAction CreateCupidAction()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Any(x => x.Type == "Add_CountAggregator") != true)
            {
                return new EmptyIntervalAction(0);
            }
            var actionList = new List<AbstractAction>();
            actionList.Add(new FuncIntervalAction(() =>
            {
                _slotSoundController.PauseBackgroundSound();
            }));
            var stickyGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Add_CountAggregator" && x.SubType == "sticky");
            var fsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Add_CountAggregator" && x.SubType == "freeSpin");
            var fsPrevGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "CountAggregator" && x.SubType == "freeSpin");
            var startGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Add_CountAggregator" && x.SubType == "start");
            if (stickyGroup != null)
            {
                foreach (var pos in stickyGroup.PreviousPositions)
                {
                    // Positions whose holder already has a heart are skipped, so a new shot plays
                    // only for hearts that are not yet on screen.
                    if (!_stickyHolders[pos.Value].Children.Any())
                    {
                        var featureScene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(
                        _slotContentManagerProvider.GetSlotContentManager(),
                            "feature_stickyWilds.scene");
                        actionList.Add(new FuncIntervalAction(() =>
                        {
                            // The shot state id carries the position value, for example "shot_1_7"
                            // for position 7, so the cupid state machine needs one shot_1 state
                            // per holder.
                            _cupid.StateMachine.SendEvent(new ParamEvent<string>($"shot_1_{pos}"));
                        }));
                        // The heart appears 1500 into the shot, which is the same offset
                        // subtracted from the shot's duration below.
                        actionList.Add(new EmptyIntervalAction(1500));
                        actionList.Add(new FuncIntervalAction(() =>
                        {
                            _stickyHolders[pos.Value].AddChild(featureScene);
                            _reelsSoundModel.GetSoundInstance("showHearts").Stop();
                            _reelsSoundModel.GetSoundInstance("showHearts").Play();
                            featureScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }));
                        // Waits for the rest of the shot: with a shot_1_7 enter action lasting
                        // 4000, the sequence waits 1500, shows the heart, then waits a further
                        // 2500 before the cupid returns to "default".
                        actionList.Add(new EmptyIntervalAction((_cupid.StateMachine.FindStateById($"shot_1_{pos}").EnterAction as AbstractIntervalAction).Duration - 1500));
                        actionList.Add(new FuncIntervalAction(() =>
                        {
                            _cupid.StateMachine.SendEvent(new ParamEvent<string>($"default"));
                        }));
                    }
                }
            }
            if (fsGroup != null)
            {
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _cupid.StateMachine.SendEvent(new ParamEvent<string>($"shot_2"));
                }));
                actionList.Add(new EmptyIntervalAction(1500));
                actionList.Add(new FuncIntervalAction(() =>
                {
                    // The add text shows only the newly added count, while the main text set 500
                    // later shows the running total.
                    _freeSpinsTextAdd.Text = fsGroup.CollectCount.ToString();
                    _freeSpinsCount.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));
                actionList.Add(new EmptyIntervalAction(500));
                actionList.Add(new FuncIntervalAction(() =>
                {
                    // The total is the previous "CountAggregator" count plus the added count, for
                    // example 5 + 3 shows "8".
                    _freeSpinsText.Text = (fsPrevGroup.CollectCount + fsGroup.CollectCount).ToString();
                }));
                // As with the sticky shot, the 1500 already waited is taken off the shot_2
                // duration before the cupid returns to "default".
                actionList.Add(new EmptyIntervalAction((_cupid.StateMachine.FindStateById($"shot_2").EnterAction as AbstractIntervalAction).Duration - 1500));
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _cupid.StateMachine.SendEvent(new ParamEvent<string>($"default"));
                }));
            }
            if (startGroup != null)
            {
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _cupid.StateMachine.SendEvent(new ParamEvent<string>($"shot_0"));
                }));
                actionList.Add(new EmptyIntervalAction(1500));
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _freeSpinsTarget.StateMachine.SendEvent(new ParamEvent<string>("anim_1"));
                }));
                // The wait here covers the rest of the shot_0 animation after its 1500 offset.
                actionList.Add(new EmptyIntervalAction((_cupid.StateMachine.FindStateById($"shot_0").EnterAction as AbstractIntervalAction).Duration - 1500));
                // This extra wait stretches the section until anim_1 on the target has finished.
                // Example: with shot_0 at 3000 and anim_1 at 4000, anim_1 starts at 1500, the
                // previous wait adds 1500 and this one adds 4000 - 1500 = 2500, so "default" is
                // sent exactly 4000 after anim_1 began.
                actionList.Add(new EmptyIntervalAction((_freeSpinsTarget.StateMachine.FindStateById($"anim_1").EnterAction as AbstractIntervalAction).Duration - ((_cupid.StateMachine.FindStateById($"shot_0").EnterAction as AbstractIntervalAction).Duration - 1500)));
                actionList.Add(new FuncIntervalAction(() =>
                {
                    _cupid.StateMachine.SendEvent(new ParamEvent<string>($"default"));
                }));
            }
            // Resuming the background sound is the last step, after every queued shot has
            // finished.
            actionList.Add(new FuncIntervalAction(() =>
            {
                _slotSoundController.PlayBackgroundSound();
            }));
            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Creates one StickyWild reel entity for each position of the response's first
        /// "StickyPositions" group. Each entity plays its own show sequence, and all the sequences
        /// run in parallel, so every sticky wild appears at the same time.
        /// </summary>
        private AbstractAction CreateStickyWilds()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Any(x => x.Type == "StickyPositions") != true)
            {
                return new EmptyIntervalAction(0);
            }
            var actionList = new List<AbstractAction>();
            var stickyGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "StickyPositions");

            foreach (var position in stickyGroup.Positions)
            {
                var perStickyActionList = new List<AbstractAction>();
                // GetValueOrDefault turns a null position into 0, which maps to the first reel and
                // line.
                int line = ReelEngine.GetLineByPosition(position.GetValueOrDefault());
                int reel = ReelEngine.GetReelByPosition(position.GetValueOrDefault());
                Entity feature = ReelEngine.CreateEntity(reel, line, 50, _iconResourceProvider, "StickyWild");
                var offset = ReelEngine.InternalConfig.ReelsOffset[4];
                feature.AddComponent<Vector2D>("Position", (new Vector2D(ReelEngine.ReelConfig.SymbolSize.X * reel + offset.X, ReelEngine.ReelConfig.SymbolSize.Y * line + offset.Y)));
                // The entity starts hidden and becomes visible only when it is registered in the
                // next step, after its show animation has started.
                feature.AddComponent<bool>("Visible", false);
                perStickyActionList.Add(new FuncIntervalAction(() => ReelEngine.StartAnimation(feature, "show"), false));
                perStickyActionList.Add(new FuncIntervalAction(() =>
                {
                    feature.Register();
                    feature.AddComponent<bool>("Visible", true);
                }));
                // The wait matches the length of the entity's show animation, so the animation is
                // stopped only after it has played through.
                perStickyActionList.Add(new EmptyIntervalAction(
                    ReelEngine.IconAnimationHelper.GetEntityAnimDuration(feature, "show")));
                perStickyActionList.Add(new FuncIntervalAction(() => ReelEngine.StopAnimation(feature, "show"), false));
                actionList.Add(new SequenceAction(perStickyActionList));
            }

            return new ParallelAction(actionList);
        }
    }
}
