/*
 * Builds the timed animation sequences for a reel game's wild-reel feature as Pulse action trees
 * that callers then run. TransformWildReels places a wild-reel scene over each triggering reel and
 * freezes those reels. SpinWildReel and StopWildReel animate those scenes and then dispose of
 * them. CollectWin, CollectJackpots, CollectCredit, CollectMult and CollectFg fly or count values
 * into the HUD, draining the feature win holder and updating the total-win display. The
 * constructor hooks reel-engine and state-machine events that swap icons above and below the
 * visible rows and remove extra-icon overlays. The shared _wildScenes list is filled by
 * TransformWildReels, read by SpinWildReel and emptied by StopWildReel, so a round must call them
 * in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MetroLog;

using Autofac;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using EntityFilter = Pulse.Entities.Filter;

using Solrivex.Features.Bonus.Wrappers;

using Solrivex.Common.Util;

using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
    /// <summary>
    /// Most public methods return an AbstractAction that does nothing until the caller runs it.
    /// Some values are captured when the action is built and others are read when a step runs, so
    /// the timing of each read matters when steps are reordered.
    /// </summary>
    public class Game161WildReelComponent : IGame161WildReelComponent
    {
		/// <summary>
		/// Used only by StopWildReel, which appends its IncrementCounter action on the last spin of
		/// a multi-spin group.
		/// </summary>
		private Game161SuperSpinsComponent _superSpinsComponent;
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// CurrentResponse is read inside many step closures, so those steps see the response that
        /// is current when they run. TransformWildReels reads it that way too. StopWildReel,
        /// CollectWin, CollectFg and AddExtraWilds read some of its fields at build time.
        /// </summary>
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
		private ServiceContainer _container;
		protected ITotalWinController _totalWinController;
        /// <summary>
        /// The controller is looked up on the first access, not in the constructor, and then cached
        /// in _totalWinController for later calls.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }
		
		/// <summary>
		/// Drives only cosmetic choices: filler icons and fake values on the wild strip, start and
		/// stop variants, stagger delays and the free-spin counts shown on scenes. Shown win values
		/// always come from the transform infos or the response.
		/// </summary>
		private Random _rnd;
		/// <summary>
		/// Runs SpinWildReel's animation apart from the caller's action chain.
		/// IsWildReelSpinFinished reports completion by checking whether its Action has been
		/// cleared to null.
		/// </summary>
		private ActionActivator _activator;

		/// <summary>
		/// Last random variant picked in the range 0 to 4. SpinWildReel and StopWildReel both use
		/// it, across all scenes, so two consecutive picks never match. The starting value of -1
		/// leaves the very first pick unconstrained.
		/// </summary>
		private int _prevStartState = -1;
		/// <summary>
		/// Holds the feature win that has not been collected yet. Collect steps reduce it. While
		/// HasFeatureWin is true, the pending part is subtracted from the totals sent to the win
		/// display.
		/// </summary>
		private IFeatureWinHolder _featureWinHolder;
        private readonly Node _gameNode;

        /// <summary>
        /// Its vertical position is the target height for values that CollectCredit and CollectMult
        /// fly toward the HUD.
        /// </summary>
        private readonly Node _holder_mult;

        private ISlotContentManagerProvider _scmProvider;
		
        private List<Tuple<Node, int>> _wildScenes = new List<Tuple<Node, int>>();
        private readonly IFadeReelsProvider _fadeReelsProvider;
		private readonly IReelSoundModel _reelsSoundModel;
	
		private IGame161SlotAPI _slotApi;
		private IFlyActionHelper _flyActionHelper;
		private readonly SlotSession _slotSession;
	
		/// <summary>
		/// Maps jackpot type names to the index passed to ResetJackpotValue. Mini, Minor and Major
		/// are not in the map, so collecting them resets no jackpot counter.
		/// </summary>
		private readonly Dictionary<string, int> _jpTypes = new Dictionary<string, int>
        {
            {"Royal", 3},
            {"Grand", 4}
        };

        /// <summary>
        /// Resolves every dependency from the container and subscribes the reel-engine and
        /// state-machine handlers. The handlers stay attached for the component's lifetime.
        /// </summary>
        public Game161WildReelComponent(ServiceContainer container)
		{
			_container = container;
			_flyActionHelper = container.GetService<IFlyActionHelper>();
			_slotApi = container.GetService<IGame161SlotAPI>();
			// Quintic ease-in: value1 + (value2 - value1) * t^5. At t = 0.5 only 0.5^5 = 0.03125
			// of the distance is covered, so most of the motion happens at the end. This applies
			// to fly actions built through this helper instance.
			_flyActionHelper.InterpolationFunction = (value1, value2, amount) => value1 + (value2 - value1) * (amount * amount * amount * amount * amount);
			_superSpinsComponent = container.GetService<Game161SuperSpinsComponent>();
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
			// The engine must be a MultiSceneReelsEngineV2. If it is not, the as cast yields null
			// and the event subscriptions below fail.
			_reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
			_iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_gameNode = container.GetService<ISlotGame>().GameNode;
			_holder_mult = _gameNode.FindById("holder_mult");
			_rnd = new Random();
			// Driven by the game node's frame pulse. SpinWildReel replaces this activator with a
			// fresh one each time it runs.
			_activator = new ActionActivator(_gameNode.FramePulse);
			
			_featureWinHolder = container.GetService<IFeatureWinHolder>();
			
			_scmProvider = _container.GetService<ISlotContentManagerProvider>();
			_slotSession = container.GetService<SlotSession>();
			_reelsSoundModel = _container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			
			// Each time a reel stops, the extra-wild positions from the slot API that fall on that
			// reel are applied to it.
			_reelEngine.ReelStoped += (reel) =>
            {
                UpdateExtraWilds(_slotApi.GetExtraWildPositions(), reel);
            };
			
			// Walks every row of the reel, including the AdditionalUpLines rows above the view,
			// but skips rows 0 to 3. For example, with 2 up-lines and LineCount 8, linesCount runs
			// from -2 to 5 and only rows -2, -1, 4 and 5 are processed.
			_reelEngine.ReelDirectionChanged += (reel) =>
            {
                for (int linesCount = -(int)_reelEngine.InternalConfig.AdditionalUpLines; linesCount < _reelEngine.InternalConfig.LineCount - (int)_reelEngine.InternalConfig.AdditionalUpLines; linesCount++)
                {
                    if (linesCount >= 0 && linesCount < 4)
                        continue;

                    var reelStopedEntities = _reelEngine.GetReelStopedEntities(reel, linesCount);

                    foreach (var entity in reelStopedEntities)
                    {
                        var iconIdx = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                        // Icons drawn with index 1 play "hide_tale". The handler stops that
                        // animation when the icon's "hide_tale" state exits and then unsubscribes
                        // itself, so it fires only once per start.
                        if (iconIdx == 1)
                        {
                            _reelEngine.StartAnimation(entity, "hide_tale");

                            // The handler is declared as null first so the lambda can refer to
                            // itself when it unsubscribes.
                            Action action = null;
                            action = () =>
                            {
                                _reelEngine.StopAnimation(entity,"hide_tale");

                                var state = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("hide_tale");

                                state.Exited -= action;
                            };

                            var state = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("hide_tale");

                            state.Exited += action;      
                        }
                    }
                }

                //заменяем опускающиеся спец иконки на обычные
                var extraIconFilter = _reelEngine.EntityEngine.GetFilterByName("ExtraIcon");
                // ToList takes a copy before filtering, so Unregister calls inside the loop do not
                // change the sequence being walked.
                var entities = _reelEngine.EntityEngine.GetEntities(extraIconFilter).Array.ToList()
                    .Where(e => e.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("ReelIndex")) == reel);
                foreach (var entity in entities)
                {
                    entity.Unregister();
                }
            };

            // When acceleration starts, icons with index 1 in the rows above the view (negative
            // line indexes) are switched to "show_tale" on every reel.
            _gameStateMachine.Accelerate.Entered += () =>
            {
                for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                {
                    for (int linesCount = -(int)_reelEngine.InternalConfig.AdditionalUpLines; linesCount < 0; linesCount++)
                    {
                        var reelStopedEntities = _reelEngine.GetReelStopedEntities(reel, linesCount);

                        foreach (var entity in reelStopedEntities)
                        {
                            var iconIdx = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                            if (iconIdx == 1)
                            {
                                _reelEngine.SwitchIconToState(entity, "show_tale");
                            }
                        }
                    }
                }
            };

            // When acceleration ends, the WildReel and ExtraIcon entities are removed for all
            // reels.
            _gameStateMachine.Accelerate.Exited += () =>
            {
                _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "WildReel");
                _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "ExtraIcon");
            };

            // Every drawable entity whose LineIndex falls outside 0 to 3 is redrawn with index 12.
            // Entities without a DrawableIndex are skipped.
            _gameStateMachine.BeginRespin.Entered += () =>
            {
                var allEntities = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();

                foreach (var entity in allEntities)
                {
                    if (!entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                        continue;

                    if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex")) < 0 ||
                        entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex")) > 3)
                    {
                        entity.AddComponent("DrawableIndex", 12);
                    }

                }
            };
        }

        /// <summary>
        /// Returns a zero-length action when there are no infos, and in that case _wildScenes and
        /// FrozenReels stay unchanged. Otherwise each info gets its own sequence: fill the scene,
        /// wait 1000 ms, repaint the reel's four rows, wait 100 ms, then attach the win value to
        /// the top row. All of these sequences run in parallel.
        /// </summary>
        public AbstractAction TransformWildReels(List<Game161TransformInfo> transformInfos)
        {
            if (transformInfos == null || !transformInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();

            var reelsToFreeze = new List<int>();
            
            foreach (var transformInfo in transformInfos)
            {
                var transformActions = new List<AbstractAction>();

                var reel = _reelEngine.GetReelByPosition(transformInfo.Position);
                var line = _reelEngine.GetLineByPosition(transformInfo.Position);
                
                // The scene is loaded and attached to holder_wild_{reel} right away, while the
                // action is being built, not when it runs.
                var wildScene = _scmProvider.GetAdditionalContentManager().Load<Node>("wildReel_scene.scene");
                
                _wildScenes.Add(new Tuple<Node, int>(wildScene,_reelEngine.GetPosition(reel, 0)));
                _gameNode.FindById($"holder_wild_{reel}").AddChild(wildScene);

                // Every triggering reel is recorded. Two infos on the same reel add that reel
                // twice, and also load and store two scenes for it.
                reelsToFreeze.Add(reel);

                var id = transformInfo.IconId;

                // This is the icon at the triggering row. When the first step runs, it is redrawn
                // with index 0.
                var activatorEntity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();

                var offset = _reelEngine.InternalConfig.ReelsOffset[reel];
                transformActions.Add(new FuncIntervalAction(() =>
                {
                    int prevRnd = -1;
                    // Fills strip items item_0 to item_22 with random icon states from 0 to 9, and
                    // no two adjacent items repeat. Each item shows a credit of 1 to 4 times
                    // TotalBet and a multiplier of 2 to 9. With TotalBet 50 the credit is one of
                    // 50, 100, 150 or 200. These are decoration only.
                    for (int i = 0; i < 23; i++)
                    {
                        var items = wildScene.FindAllById<Node>($"item_{i}");

                        var rnd = _rnd.Next(10);
                        while (rnd == prevRnd)
                        {
                            rnd = _rnd.Next(10);
                        }
                        prevRnd = rnd;

                        // Random.Next(1, 5) returns 1 to 4 and Next(2, 10) returns 2 to 9, because
                        // the upper bound is exclusive.
                        var r = NumberFormatter.FormatLongCoins1K(_rnd.Next(1, 5) * _slotSession.TotalBet);
                        var m = NumberFormatter.FormatLongCoins1K(_rnd.Next(2, 10));
                        foreach (var item in items)
                        {
                            item.StateMachine.SwitchToState($"icon_{rnd}");
                            foreach (var text in item.FindAllById<BitmapTextNode>("credit_txt"))
                            {
                                text.Text = r;
                            }
                            foreach (var text in item.FindAllById<BitmapTextNode>("mult_txt"))
                            {
                                text.Text = m;
                            }
                        }
                    }

                    // SpinCounter > 0 marks a repeat spin within the multi-spin group. It selects
                    // start state "icon_3" and spin state "show_again". A first spin selects
                    // "icon_0" and "show_{line}", and also restarts the activator sound.
                    var isSpinAgain = (_gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinCounter > 0;
                    var stateName = isSpinAgain ? "icon_3" : "icon_0";

                    if (!isSpinAgain)
                    {
                        _reelsSoundModel.GetSoundInstance("activator_start")?.Stop();
                        _reelsSoundModel.GetSoundInstance("activator_start")?.Play();
                    }
                    wildScene.FindById("start").StateMachine.SwitchToState(stateName);

                    
                    wildScene.FindById("result").FindById<BitmapTextNode>("credit_txt").Text = NumberFormatter.FormatLongCoins1K(transformInfo.Win);
                    wildScene.FindById("result").FindById<BitmapTextNode>("mult_txt").Text = NumberFormatter.FormatLongCoins1K(transformInfo.Win);
                    // The result state index is the position of transformInfo.Type among the
                    // ICONS_TYPES keys. A type that is not among them gives IndexOf -1, and so the
                    // state "icon_-1".
                    wildScene.FindById("result").StateMachine.SwitchToState($"icon_{Game161Constants.ICONS_TYPES.Keys.ToList().IndexOf(transformInfo.Type)}");
                    string result =  isSpinAgain ? "show_again" : $"show_{line}";
                    wildScene.FindById("spin_start").StateMachine.SwitchToState(result);

                    // Redraws the triggering icon with index 0 once the scene has been set up.
                    activatorEntity.AddComponent("DrawableIndex", 0);


                }));

                // Waits 1000 ms between starting the scene and repainting the reel.
                transformActions.Add(new EmptyIntervalAction(1000));

                transformActions.Add(new FuncIntervalAction(() =>
                {
                    // Rows 0 to 3 get consecutive indexes starting at the info's IconId. For
                    // example, IconId 40 gives 40, 41, 42 and 43 from top to bottom. Each entity
                    // is also flagged NeedUpdate.
                    for (int linesCount = 0; linesCount < 4; linesCount++)
                    {
                        var reelStopedEntities = _reelEngine.GetReelStopedEntities(reel, linesCount, true);

                        foreach (var entity in reelStopedEntities)
                        {
                            entity.AddComponent("DrawableIndex", id + linesCount);
                            entity.AddComponent("NeedUpdate", true);
                        }
                    }
                }));

                // Waits 100 ms after the repaint before the value is attached.
                transformActions.Add(new EmptyIntervalAction(100));

                transformActions.Add(new FuncIntervalAction(() =>
                {
                    var entities = _reelEngine.GetReelStopedEntities(reel, 0, true);
                    foreach (var entity in entities)
                    {
                        var bgValueDesc = new MultiSceneIconValueDescription("icon_txt", transformInfo.Win, _reelEngine.GetPosition(reel, 0));
                        entity.AddComponent("IconValue", bgValueDesc);
                        entity.AddComponent("NeedUpdate", true);
                    }
                }));

                actions.Add(new SequenceAction(transformActions));
            }
            // Replaces the engine's frozen-reel list as soon as the action is built, before any
            // step runs.
            _reelEngine.FrozenReels = reelsToFreeze;

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Starts the spin on its own activator and returns a zero-length action at once. Callers
        /// wait by polling IsWildReelSpinFinished. If TransformWildReels has not filled
        /// _wildScenes, nothing starts.
        /// </summary>
        public AbstractAction SpinWildReel()
        {
            if (!_wildScenes.Any())
            {
                return new EmptyIntervalAction(0);
            }
            var winAnimationActions = new List<AbstractAction>();

            winAnimationActions.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("wild_start_spin")?.Stop();
                _reelsSoundModel.GetSoundInstance("wild_start_spin")?.Play();
            }));
                
            foreach (var wildScene in _wildScenes)
            {
                var stopWinAnimationActions = new List<AbstractAction>();

                // Picks a variant from 0 to 4 that differs from the previous pick. The variant
                // sets the upper bound of a random stagger delay.
                int result = _rnd.Next(5);
                while (result == _prevStartState)
                {
                    result = _rnd.Next(5);
                }
                _prevStartState = result;
                // The stagger is Next(40 * result), in milliseconds. For example, result 3 gives 0
                // to 119 ms. Result 0 gives Next(0), which returns 0, so there is no delay.
                int delay = 40 * result;
                stopWinAnimationActions.Add(new EmptyIntervalAction(_rnd.Next(delay)));

                stopWinAnimationActions.Add(new FuncIntervalAction(() =>
                {
                    wildScene.Item1.FindById("spin_start").StateMachine.SwitchToState("start");
                }));

                stopWinAnimationActions.Add(new EmptyIntervalAction(
                    wildScene.Item1.FindById("spin_start").StateMachine.GetStateDuration("start")));

                winAnimationActions.Add(new SequenceAction(stopWinAnimationActions));
            }

            // A fresh activator is created on each call, replacing the previous one and its
            // action.
            _activator = new ActionActivator(_gameNode.FramePulse);
            _activator.Action = new SequenceAction(new ParallelAction(winAnimationActions));
            _activator.Start();
            // Clearing Action on completion is what makes IsWildReelSpinFinished return true.
            _activator.Action.Done += () =>
            {
                _activator.Action = null;
            };
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// For each scene, waits a random stagger, then waits for the scene's "listener" node to
        /// process an event, then plays stop variant 0 or 1. It then removes and disposes of the
        /// scene and plays the top-row icon's "result" animation.
        /// </summary>
        public AbstractAction StopWildReel()
        {
            if (!_wildScenes.Any())
            {
                return new EmptyIntervalAction(0);
            }
            var winAnimationActions = new List<AbstractAction>();

            foreach (var wildScene in _wildScenes)
            {
                var stopWinAnimationActions = new List<AbstractAction>();

                int result = _rnd.Next(5);
                while (result == _prevStartState)
                {
                    result = _rnd.Next(5);
                }
                _prevStartState = result;

                var entity = _reelEngine.GetReelStopedEntities(wildScene.Item2, true).FirstOrDefault();
                var isEventListened = false;
                Node listener = wildScene.Item1.FindById("listener");
                NodeListenerWrapper listenerWrapper = new NodeListenerWrapper(listener);
                listenerWrapper.EventProcessed += (e) =>
                {
                    isEventListened = true;
                };

                int delay = 40 * result;
                // One random value from 0 to 1 selects both the "stop_{stop}" state and its
                // matching "wild_stop_{stop}" sound.
                int stop = _rnd.Next(2);
                stopWinAnimationActions.Add(new EmptyIntervalAction(_rnd.Next(delay)));

                // The sequence blocks at this point until the listener wrapper reports a processed
                // event, which sets isEventListened.
                stopWinAnimationActions.Add(new ConditionAction(() => isEventListened));
                stopWinAnimationActions.Add(new FuncIntervalAction(() =>
                {
                    wildScene.Item1.FindById("spin_start").StateMachine.SwitchToState($"stop_{stop}");
                }));
                stopWinAnimationActions.Add(new EmptyIntervalAction(
                    wildScene.Item1.FindById("spin_start").StateMachine.GetStateDuration($"stop_{stop}")));

                // The scene is detached and disposed of here, so later calls can no longer find
                // it. The icon underneath then takes over with its "result" animation.
                stopWinAnimationActions.Add(new FuncIntervalAction(() =>
                {
                    wildScene.Item1.Parent.RemoveChild(wildScene.Item1);
                    wildScene.Item1.Dispose();

                    _reelEngine.StartAnimation(entity, "result");

                    _reelsSoundModel.GetSoundInstance("wild_stopped")?.Stop();
                    _reelsSoundModel.GetSoundInstance("wild_stopped")?.Play();
                }));
                stopWinAnimationActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "result")));

                stopWinAnimationActions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StopAnimation(entity, "result");
                }));
                
                // The sound step goes into the outer parallel list, so it plays when the stop
                // action starts, not after that scene's stagger delay.
                winAnimationActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("wild_start_spin")?.Stop();
                    _reelsSoundModel.GetSoundInstance($"wild_stop_{stop}")?.Stop();
                    _reelsSoundModel.GetSoundInstance($"wild_stop_{stop}")?.Play();
                }));

                winAnimationActions.Add(new SequenceAction(stopWinAnimationActions));
            }

            // The list is emptied at build time, so SpinWildReel or StopWildReel called after this
            // returns a zero-length action.
            _wildScenes = new List<Tuple<Node, int>>();
            // Read at build time. When SpinCounter equals the last group index, the super-spins
            // counter increment runs after every scene has stopped. For example, 3 groups and
            // SpinCounter 2 trigger the increment.
            var multiWin = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
            return new SequenceAction(
                        new ParallelAction(winAnimationActions),
                        new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance($"wild_stop_{0}")?.Stop();
                            _reelsSoundModel.GetSoundInstance($"wild_stop_{1}")?.Stop();
                        }),
                        multiWin != null && multiWin.Groups != null && multiWin.SpinCounter == multiWin.Groups.Count - 1 ? _superSpinsComponent.IncrementCounter() : new EmptyIntervalAction(0) 
                                        );
        }
		
		/// <summary>
		/// True once the action started by SpinWildReel has finished and been cleared by its Done
		/// handler.
		/// </summary>
		public bool IsWildReelSpinFinished()
		{
			return _activator.Action == null;
		}
		
		/// <summary>
		/// When the infos contain at least one collectable type, collection runs in this order:
		/// coins in parallel, then jackpots one after another, then multipliers in parallel, then a
		/// 300 ms pause, and finally the free-spin total is shown.
		/// </summary>
		public AbstractAction CollectWin(List<Game161TransformInfo> transformInfos)
		{
            if (transformInfos == null || !transformInfos.Any(g => g.Type == "coins" 
                                                                   || g.Type =="Mini" || g.Type =="Minor" 
                                                                   || g.Type =="Major" || g.Type == "Royal" 
                                                                   || g.Type == "Grand" || g.Type == "mult"))
            {
                return new FuncIntervalAction(() =>
                {
                    var response = _gameStateMachine.CurrentResponse;
                    var multiWin = response.AdditionalData as InternalMultiSpinGroup;
                    // With nothing to collect, the free-spin total is still shown, but only on the
                    // group's last spin of a free-spin round that is not its starting spin.
                    if (response.IsFreeSpins &&
                        response.FreeSpinsInfo.Event != "started" &&
                        multiWin != null && multiWin.Groups != null && multiWin.SpinCounter == multiWin.Groups.Count - 1)
                    {
                        TotalWinController.ShowTotalWin((double)response.FreeSpinsInfo.TotalWin, 600);
                    }
                });
            }

            var winAnimationActions = new List<AbstractAction>();

			var coinsInfos = transformInfos.Where(g => g.Type == "coins");
			var jackpotsInfos = transformInfos.Where(g => g.Type == "Mini" || g.Type =="Minor" || g.Type =="Major" || g.Type =="Royal" || g.Type == "Grand");
			var multInfos = transformInfos.Where(g => g.Type == "mult");
			
			List<AbstractAction> collectActions = new List<AbstractAction>();
			// Coin collection flies every coin value at once, plays the collect sound, updates the
			// win display, and then holds for 500 ms.
			if (coinsInfos != null && coinsInfos.Any())
			{
				// Sums the coin wins so they can be added to the display in a single update.
				var totalWinToAdd = coinsInfos.Sum(g => g.Win);
                foreach (var transformInfo in coinsInfos)
                {
                    collectActions.Add(CollectCredit(transformInfo));
                }
                // This reduction happens when CollectWin is called, before any step runs. By the
                // time the display step runs, the pending feature win already excludes the coins.
                _featureWinHolder.ReduceRemainingFeatureWin(totalWinToAdd);

                winAnimationActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect_feature")?.Stop();
                    _reelsSoundModel.GetSoundInstance("collect_feature")?.Play();
                }));

				winAnimationActions.Add(new ParallelAction(collectActions));
				
				winAnimationActions.Add(new FuncIntervalAction(() =>
                {
                    // In free spins after the starting spin, the running totals are updated with
                    // the pending feature win subtracted. In any other spin, the coin sum is added
                    // on top of the base total instead.
                    var response = _gameStateMachine.CurrentResponse;
                    if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                    {
                        var currentFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            TotalWinController.AddCurrentWin((double)response.FreeSpinsInfo.TotalWin - currentFeatureWin, response.TotalWin - currentFeatureWin, 600);
                        }
                        else
                        {
                            TotalWinController.AddCurrentWin((double)response.FreeSpinsInfo.TotalWin, response.TotalWin, 600);
                        }
                    }
                    else
                    {
                        var currentFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                        if (_featureWinHolder.HasFeatureWin)
                        {
                            // For example, with response.TotalWin 500 and 200 still pending, the
                            // display target is 300, and 300 is added here.
                            TotalWinController.AddTotalWin(response.TotalWin - currentFeatureWin, totalWinToAdd, 600);
                        }
                        else
                        {
                            TotalWinController.AddTotalWin(response.TotalWin, totalWinToAdd, 600);

                        }
                    }
                }));
                winAnimationActions.Add(new EmptyIntervalAction(500));
            }

            // Each jackpot is a full sequence, so several jackpots play one after another, and a
            // single collect sound is played before them.
            if (jackpotsInfos != null && jackpotsInfos.Any())
            {
                winAnimationActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect_feature")?.Stop();
                    _reelsSoundModel.GetSoundInstance("collect_feature")?.Play();
                }));

                foreach (var transformInfo in jackpotsInfos)
                {
                    winAnimationActions.Add(CollectJackpots(transformInfo.Win, transformInfo.Type, _reelEngine.GetReelByPosition(transformInfo.Position)));
                }
            }

            var additionalWinActions = new List<AbstractAction>();
            // The zero-length action keeps additionalWinActions non-empty when there are no
            // multipliers or when the spin has no win.
            additionalWinActions.Add(new EmptyIntervalAction(0));
            // Checked at build time: multipliers are collected only when the spin's total win is
            // above zero.
            if (_gameStateMachine.CurrentResponse.TotalWin > 0)
            {
				
                if (multInfos.Any())
                {
                    additionalWinActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect_feature")?.Stop();
                        _reelsSoundModel.GetSoundInstance("collect_feature")?.Play();
                    }));

                    var multActions = new List<AbstractAction>();
                    foreach (var transformInfo in multInfos)
                    {
                        multActions.Add(CollectMult(transformInfo));
                    }
                    additionalWinActions.Add(new ParallelAction(multActions));
                }
            }
            winAnimationActions.Add(new ParallelAction(additionalWinActions));
            
			winAnimationActions.Add(new EmptyIntervalAction(300));
            
            // Unlike the early-return branch, this shows the free-spin total on any free spin that
            // is not the starting one.
            winAnimationActions.Add(new FuncIntervalAction(() =>
            {
                var response = _gameStateMachine.CurrentResponse;
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                {
                    TotalWinController.ShowTotalWin((double)response.FreeSpinsInfo.TotalWin, 600);
                }
            }));
            
            return new SequenceAction(winAnimationActions);
		}

        /// <summary>
        /// A null group yields a zero-length action. Otherwise the free-game collection runs and is
        /// followed by a 300 ms pause.
        /// </summary>
        public AbstractAction TriggerFs(SpecialSymbolGroup fsInfo)
        {
            if (fsInfo == null)
            {
                return new EmptyIntervalAction(0);
            }
            
            var triggerFsActions = new List<AbstractAction>();

            triggerFsActions.Add(new ParallelAction(CollectFg(fsInfo)));

            triggerFsActions.Add(new EmptyIntervalAction(300));

            return new SequenceAction(triggerFsActions);

        }

        /// <summary>
        /// Plays "collect" on the reel's top icon and writes the win into floating_mult's credit
        /// texts. For Royal or Grand it also resets that jackpot counter. It then reduces the
        /// pending feature win, shows the type's state for its duration, returns to "none", updates
        /// the totals, and waits 600 ms.
        /// </summary>
        public AbstractAction CollectJackpots(double win, string type, int reel)
        {
            var collectJackpotActions = new List<AbstractAction>();
            var floating_mult = _gameNode.FindById("floating_mult");
            var credits_win_txts = floating_mult.FindAllById<BitmapTextNode>("credits_win_txt");
            var jackpotCounterProvider = _container.GetService<MultiSpinWithJackpotsSpinningPersonalJackpotProvider>();

            var entity = _reelEngine.GetReelStopedEntities(reel, 0, true).FirstOrDefault();

            collectJackpotActions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StartAnimation(entity,"collect");
            }));

            collectJackpotActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "collect")));
            collectJackpotActions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StopAnimation(entity, "collect");
            }));
            
            collectJackpotActions.Add(new FuncIntervalAction(() =>
            {
                foreach (var creditText in credits_win_txts)
                {
                    creditText.Text = NumberFormatter.Format(win);
                }

                // The provider lookup may return null. In that case, and for types not in
                // _jpTypes, the reset is skipped.
                if (jackpotCounterProvider != null && _jpTypes.ContainsKey(type))
                {
                    jackpotCounterProvider.ResetJackpotValue(_jpTypes[type]);
                }

                // Unlike the coin reduction in CollectWin, this one happens only when the step
                // runs.
                _featureWinHolder.ReduceRemainingFeatureWin(win);

                floating_mult.StateMachine.SwitchToState(type);
            }));
            
            // The duration is read at build time from a state named after the type, so type must
            // match one of floating_mult's states.
            collectJackpotActions.Add(new EmptyIntervalAction(floating_mult.StateMachine.GetStateDuration(type)));

            collectJackpotActions.Add(new FuncIntervalAction(() =>
            {
                floating_mult.StateMachine.SwitchToState("none");
            }));
            // Uses the same split as the coin update: running totals in free spins after the
            // starting spin, otherwise the jackpot win is added to the base total.
            collectJackpotActions.Add(new FuncIntervalAction(() =>
            {
                var multiWin = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
                var response = _gameStateMachine.CurrentResponse;
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                {
                    if (_featureWinHolder.HasFeatureWin)
                    {
                        var currentFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                        TotalWinController.AddCurrentWin((double)response.FreeSpinsInfo.TotalWin - currentFeatureWin, response.TotalWin - currentFeatureWin, 600);
                    }
                    else
                    {
                        TotalWinController.AddCurrentWin((double)response.FreeSpinsInfo.TotalWin, response.TotalWin, 600);
                    }
                }
                else
                {
                    if (_featureWinHolder.HasFeatureWin)
                    {
                        var currentFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                        TotalWinController.AddTotalWin(response.TotalWin - currentFeatureWin, win, 600);
                    }
                    else
                    {
                        TotalWinController.AddTotalWin(response.TotalWin, win, 600);
                    }
                }
            }));
            
            collectJackpotActions.Add(new EmptyIntervalAction(600));

            return new SequenceAction(collectJackpotActions);
        }

        /// <summary>
        /// Plays "collect" on the reel's top icon, runs the fly helper's two actions in order, and
        /// then stops the animation. The value flies to the icon-centre X offset at holder_mult's
        /// height.
        /// </summary>
        public AbstractAction CollectCredit(Game161TransformInfo transformInfo)
        {
            List<AbstractAction> collectValueMultipliers = new List<AbstractAction>();
            
            var reel = _reelEngine.GetReelByPosition(transformInfo.Position);
            var offsetPosition = _reelEngine.GetPosition(reel, 0);

            var entity = _reelEngine.GetReelStopedEntities(offsetPosition, true).FirstOrDefault();

            collectValueMultipliers.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StartAnimation(entity, "collect");
            }));

            // Uses the same call as CollectMult except for the last argument, "anim" here and
            // "mult" there. This path leaves the feature win holder untouched, because CollectWin
            // reduced it up front.
            var action = _flyActionHelper.CollectSceneOnIconToHudWithCustomOffset(offsetPosition,
                transformInfo.Win,
                new Vector2D(_flyActionHelper.GetIconCenterPossitionOffset().X,
                    _flyActionHelper.GetDestinationMovingScenePosition(_holder_mult).Y),
                true,
                false,
                "feature.scene",
                "mult_txt",
                "anim");
            
            // The helper returns a pair of actions, and both are run in order.
            collectValueMultipliers.Add(action.Item1);
            collectValueMultipliers.Add(action.Item2);
            collectValueMultipliers.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StopAnimation(entity, "collect");
            }));
            return new SequenceAction( collectValueMultipliers);
        }

        /// <summary>
        /// Flies the multiplier value like CollectCredit does. It then drains all pending feature
        /// win at once, updates the totals, and holds for 1000 ms.
        /// </summary>
        public AbstractAction CollectMult(Game161TransformInfo transformInfo)
        {
            List<AbstractAction> collectValueMultipliers = new List<AbstractAction>();
            
            var reel = _reelEngine.GetReelByPosition(transformInfo.Position);
            var offsetPosition = _reelEngine.GetPosition(reel, 0);
            
            var action = _flyActionHelper.CollectSceneOnIconToHudWithCustomOffset(offsetPosition,
                transformInfo.Win,
                new Vector2D(_flyActionHelper.GetIconCenterPossitionOffset().X,
                    _flyActionHelper.GetDestinationMovingScenePosition(_holder_mult).Y),
                true,
                false,
                "feature.scene",
                "mult_txt",
                "mult");
            var entity = _reelEngine.GetReelStopedEntities(offsetPosition, true).FirstOrDefault();

            collectValueMultipliers.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StartAnimation(entity, "collect");
            }));
            collectValueMultipliers.Add(action.Item1);
            collectValueMultipliers.Add(action.Item2);

            collectValueMultipliers.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StopAnimation(entity, "collect");
            }));
            collectValueMultipliers.Add(new FuncIntervalAction(() =>
            {
                // Read when the step runs, after the jackpots and any earlier multiplier have taken
                // their share, so rWin is the feature win still pending.
                var rWin = _featureWinHolder.GetCurrentFeatureWin();
                // Removes everything pending, so a later CollectMult step reads whatever is left
                // at its own run time.
                _featureWinHolder.ReduceRemainingFeatureWin(rWin);
                var multiWin = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
                var response = _gameStateMachine.CurrentResponse;
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                {
                    if (_featureWinHolder.HasFeatureWin)
                    {
                        var currentFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                        TotalWinController.AddCurrentWin(
                            (double) response.FreeSpinsInfo.TotalWin - currentFeatureWin,
                            response.TotalWin - currentFeatureWin, 600);
                    }
                    else
                    {
                        TotalWinController.AddCurrentWin((double) response.FreeSpinsInfo.TotalWin, response.TotalWin, 600);
                    }
                }
                else
                {
                    // Outside free spins the branches differ. A remaining feature win sets the
                    // display to the reduced total. Otherwise the drained amount rWin is added on
                    // top of response.TotalWin.
                    if (_featureWinHolder.HasFeatureWin)
                    {
                        var currentFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                        TotalWinController.ShowTotalWin(response.TotalWin - currentFeatureWin, 600);
                    }
                    else
                    {
                        TotalWinController.AddTotalWin( response.TotalWin, rWin, 600);
                    }
                }
            }));
            
            collectValueMultipliers.Add(new EmptyIntervalAction(1000));
            return new SequenceAction(collectValueMultipliers);
        }

        /// <summary>
        /// Positions2d[0] gives board positions, which are decoded into reel and line, and
        /// Positions2d[1] gives the number shown in each position's fs_result_txt. Each position
        /// gets a hidden fsFeature scene under icon_holder_{reel}_{line}, and the icon beneath is
        /// hidden while the scene plays.
        /// </summary>
        public AbstractAction CollectFg(SpecialSymbolGroup fsInfo)
        {
            var reels = fsInfo.Positions2d[0];
            var positions = fsInfo.Positions2d[1];
            var actions = new List<AbstractAction>();
            var parallelFsActions = new List<AbstractAction>();

            var fgScenes = new List<Node>();
            var rand = new Random();
            var fgScales = new List<double>();
            var posToRemove = new List<int>();
            // Random scales in [0.9, 1.1) are sorted in descending order, then the first is forced
            // to 1.1 and the last to 0.9. For example, 0.95, 1.05 and 0.92 become 1.1, 0.95 and
            // 0.9. With a single position the later assignment wins, giving 0.9. With no
            // positions, fgScales[0] is out of range.
            for (int i = 0; i < fsInfo.Positions2d[0].Count(); i++)
            {
                fgScales.Add(rand.NextDouble() * 0.20000000000000007 + 0.9);
            }

            fgScales.Sort();
            fgScales.Reverse();

            // Each scale becomes the TimeScale of that scene's "start_{iconId}" enter action.
            fgScales[0] = 1.1;
            fgScales[fsInfo.Positions2d[0].Count() - 1] = 0.9;
            
            for (var i = 0; i < reels.Count; i++)
            {
                var r = (float) fgScales[i];
                var fsActions = new List<AbstractAction>();
                // The scene is loaded at build time but stays hidden until its start step runs.
                var fgScene = _scmProvider.LoadNodeFromContentManagerByAspect(_scmProvider.GetSlotContentManager(), "fsFeature_scene.scene");
                
                fgScene.Visible = false;
                
                fgScenes.Add(fgScene);
                posToRemove.Add(reels[i].GetValueOrDefault());
                
                var reel = _reelEngine.GetReelByPosition(reels[i].GetValueOrDefault());
                var line = _reelEngine.GetLineByPosition(reels[i].GetValueOrDefault());
                
                var value = positions[i];

                var iconHolder = _gameNode.FindById($"icon_holder_{reel}_{line}");
                
                iconHolder.AddChild(fgScene);
                
                var fg_texts = fgScene.FindAllById<BitmapTextNode>("fs_txt");
                foreach (var fg_text in fg_texts)
                {
                    // The spinning fs_txt texts show random counts from FG_COUNT. Only
                    // fs_result_txt shows the real value.
                    fg_text.Text = Game161Constants.FG_COUNT[_rnd.Next(Game161Constants.FG_COUNT.Count)].ToString();
                }

                // The shown result comes from Positions2d[1] at the same index.
                BitmapTextNode creditText = fgScene.FindById<BitmapTextNode>("fs_result_txt");

                creditText.Text = value.ToString();

                var fgSceneSpins = fgScene.FindById("fs_spin_start");
                var entity = _reelEngine.GetStopedEntities(reel, line, true).FirstOrDefault();
                
                // The icon's DrawableIndex selects which "start_{iconId}" state the scene plays.
                var iconId = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault().Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                
                fgSceneSpins.StateMachine.FindStateById($"start_{iconId}").EnterAction.TimeScale = r;
                
                // Staggers the scenes by 50 ms each, so position i starts after i * 50 ms.
                fsActions.Add(new EmptyIntervalAction(i * 50));

                fsActions.Add(new FuncIntervalAction(() =>
                {
                    fgSceneSpins.StateMachine.SwitchToState($"start_{iconId}");
                    fgScene.Visible = true;
                    entity.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("Visible"), false);
                }));
                
                // After the state switch, the steps wait 1100 ms, then D - 1750 ms, then 650 ms,
                // where D is the state duration. They add up to exactly D. The first scene starts
                // the spin sound and the last scene stops it.
                fsActions.Add(new EmptyIntervalAction(1000 + 100));

                if (i == 0)
                {
                    fsActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("fs_spin")?.Stop();
                        _reelsSoundModel.GetSoundInstance("fs_spin")?.Play();
                    }));
                }

                // For example, D = 3000 gives 1100 + 1250 + 650 = 3000 ms after the state switch.
                fsActions.Add(new EmptyIntervalAction(fgSceneSpins.StateMachine.GetStateDuration($"start_{iconId}") - 1750));

                if (i == reels.Count - 1)
                {
                    fsActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("fs_spin")?.Stop();
                    }));
                }

                fsActions.Add(new EmptyIntervalAction(650));

                parallelFsActions.Add(new SequenceAction(fsActions));
            }
            
            var floating_mult = _gameNode.FindById("floating_mult");
            int countTotal;
            // The count shown is FreeSpinsAdded for an "added" event and the current group's Count
            // otherwise. A missing value counts as 0.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
                countTotal = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault();
            else
            {
                countTotal = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
            }

            // The same count sets both the count-up duration and the hold after it.
            var time = GetTimeInterpolate(countTotal);
            
            // After 1000 ms, floating_mult gets the "FS" event and counts from 0 to the total,
            // then holds for the same time. It then gets "none", the scenes are removed, and the
            // hidden icons are made visible again.
            actions.Add(new SequenceIntervalAction(
                new EmptyIntervalAction(1000),
                new FuncIntervalAction(() =>
                {
                    floating_mult.StateMachine.SendEvent(new ParamEvent<string>("FS"));
                }),
                GetTextAction(),
                new EmptyIntervalAction(GetTimeInterpolate(countTotal)),
                new FuncIntervalAction(() =>
                {
                    floating_mult.StateMachine.SendEvent(new ParamEvent<string>("none"));
                    foreach (var scene in fgScenes)
                    {
                        scene.Parent.RemoveChild(scene);
                        scene.Deinitialize();
                    }

                    foreach (var pos in posToRemove)
                    {
                        var entity = _reelEngine.GetStopedEntities(_reelEngine.GetReelByPosition(pos),
                            _reelEngine.GetLineByPosition(pos), true).FirstOrDefault();
                        entity.Set<bool>(_reelEngine.EntityEngine.GetComponentIndex("Visible"), true);
                    }
                })
            ));

            // The stopped entities drawn with index 1800 each play "collect" together before the
            // free-game scenes appear.
            var filter = _reelEngine.EntityEngine.GetAllEntities();
            var entities = filter.Array.Where(i => i.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) && i.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 1800);
            
            var collectIconActions = new List<AbstractAction>();
            foreach (var activatorEntity in entities)
            {
                var collectFsIconActions = new List<AbstractAction>();
                collectFsIconActions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StartAnimation(activatorEntity, "collect");

                    _reelsSoundModel.GetSoundInstance("collect_feature")?.Stop();
                    _reelsSoundModel.GetSoundInstance("collect_feature")?.Play();
                }));

                collectFsIconActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "collect")));
                collectFsIconActions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StopAnimation(activatorEntity, "collect");
                    _reelsSoundModel.GetSoundInstance("collect_feature")?.Stop();
                }));
                collectIconActions.Add(new SequenceAction(collectFsIconActions));
            }

            // The steps run in this order: the activator collect animations, disabling the reel
            // fade, all staggered free-game scenes, and then the counter sequence.
            var action = new SequenceAction(
                        new ParallelAction(collectIconActions),
                        new FuncIntervalAction(() =>
                        {
                            _fadeReelsProvider.EnableFade(false);
                        }),
                        new ParallelAction(parallelFsActions),
                        new SequenceAction(actions)
                    );

            return action;
        }

        /// <summary>
        /// Counts linearly from 0 to the free-spin total and writes each value to every
        /// credits_win_txt under floating_mult. For example, a total of 10 counts up over 1000 ms.
        /// </summary>
        private AbstractIntervalAction GetTextAction()
        {
            var nodeTexts = _gameNode.FindById("floating_mult").FindAllById<BitmapTextNode>("credits_win_txt");

            int countTotal = 0;
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
                countTotal = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault();
            else
            {
                countTotal = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
            }

            var time = GetTimeInterpolate(countTotal);
            var interpolateIntervalAction = new InterpolateIntervalAction<int>
            {
                Duration = time, 
                StartValue = 0, 
                EndValue = countTotal,
                InterpolateFunction = MathHelper.LinearInterpolation
            };
            interpolateIntervalAction.ValueChange += (value) =>
            {
                foreach(var nodeText in nodeTexts)
                {
                    nodeText.Text = value.ToString();
                }
            };
            
            return interpolateIntervalAction;
        }
        
        /// <summary>
        /// Counts below 70 take 1000 ms, counts from 70 to 149 take 1500 ms, and counts of 150 or
        /// more take 2000 ms. For example, 100 gives 1500.
        /// </summary>
        private int GetTimeInterpolate(int count)
        {
            if (count < 70)
            {
                return 1000;
            }
            if (count < 150)
            {
                return 1500;
            }

            return 2000;
        }
        
        /// <summary>
        /// Only icons with index 2 or 3 are locked, and other positions are skipped. Each lock
        /// plays "lock" on the top layer, waits the animation length plus 300 ms, then settles in
        /// "lock_static" and leaves the top layer.
        /// </summary>
        public AbstractAction LockIcons(List<int> positions)
        {
            if (positions == null || !positions.Any())
            {
                return new EmptyIntervalAction(0);
            }
            
            var actions = new List<AbstractAction>();
            
            // The zero-length action keeps the parallel list non-empty when no position holds a
            // lockable icon.
            actions.Add(new EmptyIntervalAction(0));
            
            foreach (var pos in positions)
            {
                var lockIconActions = new List<AbstractAction>();
                var entity = _reelEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                var iconId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                // The icon index is read when the action is built, so a later redraw does not
                // change which positions are locked.
                if (iconId == 2 ||
                    iconId == 3)
                {
                    lockIconActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("lock")?.Stop();
                        _reelsSoundModel.GetSoundInstance("lock")?.Play();
                        _reelEngine.StartAnimation(entity, "lock");
                        entity.AddComponent("TopLayerIcon", true);
                    }));
                    lockIconActions.Add(new EmptyIntervalAction(
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "lock") + 300));

                    lockIconActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("lock")?.Stop();
                        _reelEngine.StopAnimation(entity, "lock");
                        _reelEngine.SwitchIconToState(entity, "lock_static");
                        entity.RemoveComponent("TopLayerIcon");
                    }));
                    actions.Add(new SequenceAction(lockIconActions));
                }
            }
            return new ParallelAction(actions);
        }
        
        /// <summary>
        /// Runs only when the response carries multi-spin data with SpinsStarted set. Otherwise, or
        /// with no positions, it returns at most a 1500 ms wait. After that lead-in, the extra
        /// wilds appear one after another.
        /// </summary>
        public AbstractAction AddExtraWilds(List<int> positions)
        {
            // The cast assumes any non-null AdditionalData is an InternalMultiSpinGroup.
            if (_gameStateMachine.CurrentResponse.AdditionalData != null &&
                (_gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinsStarted)
            {
                var actions = new List<AbstractAction>();
        
                actions.Add(new EmptyIntervalAction(1500));
        
                if (positions != null && positions.Any())
                {
                    foreach (var position in positions)
                    {
                        var reel = _reelEngine.GetReelByPosition(position);
                        var line = _reelEngine.GetLineByPosition(position);
                        // Each overlay entity is created with icon 30 under the "ExtraIcon" filter
                        // name. UpdateExtraWilds and the direction-change handler later find it by
                        // that filter name.
                        var newEntity = _reelEngine.CreateEntity(reel, line, 30, _iconResourceProvider, "ExtraIcon");

                        var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                        var offset = _reelEngine.InternalConfig.ReelsOffset[reel];
                        newEntity.AddComponent("Position",
                        new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + offset.X, _reelEngine.ReelConfig.SymbolSizeByReel[reel].Y * line + offset.Y));
                        newEntity.AddComponent("Visible", false);
                            
                        // The overlay is registered and made visible only when its step runs, so
                        // it stays hidden during the 1500 ms lead-in.
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            newEntity.Register();
                            _reelEngine.StartAnimation(newEntity, "show");
                            newEntity.AddComponent("Visible", true);
                        }));
                        actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "show")));
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(newEntity, "show");
                        }));
                    }
                }
                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction(0);
        }
        
        /// <summary>
        /// Called whenever a reel stops. It redraws the stopped icons at that reel's extra-wild
        /// positions with index 2, then unregisters that reel's ExtraIcon overlays.
        /// </summary>
        public void UpdateExtraWilds(List<int> initialPositions, int reel)
        {
            // Keeps only the positions on the stopped reel. A null list or no match leaves the
            // reel and its overlays untouched.
            var positions = initialPositions?.Where(p => _reelEngine.GetReelByPosition(p) == reel);

            if (positions != null && positions.Any())
            {
                foreach (var position in positions)
                {
                    var bottomLayerEntities = _reelEngine.GetReelStopedEntities(position, true);
                    foreach (var entity in bottomLayerEntities)
                    {
                        // Every entity returned for the position is redrawn, not only the first.
                        entity.AddComponent("DrawableIndex", 2);
                    }
                }

                //заменяем опускающиеся спец иконки на обычные
                var extraIconFilter = _reelEngine.EntityEngine.GetFilterByName("ExtraIcon");
                var entities = _reelEngine.EntityEngine.GetEntities(extraIconFilter).Array.ToList()
                    .Where(e => e.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("ReelIndex")) == reel);
                foreach (var entity in entities)
                {
                    entity.Unregister();
                }
            }
        }
        
        /// <summary>
        /// Unlocks every given position regardless of its icon index, unlike LockIcons. Each one
        /// plays "unlock", waits the animation length plus 300 ms, and returns to "default".
        /// </summary>
        public AbstractAction UnlockIcons(List<int> positions)
        {
            if (positions == null || !positions.Any())
            {
                return new EmptyIntervalAction(0);
            }
            
            var actions = new List<AbstractAction>();
            
            foreach (var pos in positions)
            {
                var unlockIconActions = new List<AbstractAction>();
                var entity = _reelEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                    
                // The top-layer flag is removed at the start of the unlock, so the animation plays
                // on the normal layer.
                unlockIconActions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.SwitchIconToState(entity, "unlock");
                    entity.RemoveComponent("TopLayerIcon");
                }));
                unlockIconActions.Add(new EmptyIntervalAction(
                    _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "unlock") + 300));

                unlockIconActions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.SwitchIconToState(entity, "default");
                }));
                        
                actions.Add(new SequenceAction(unlockIconActions));
            }

            return new ParallelAction(actions);
        }
    }
}
