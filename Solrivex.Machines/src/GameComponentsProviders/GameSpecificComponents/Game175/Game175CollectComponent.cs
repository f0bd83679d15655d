/*
 * Builds timed animation sequences for a collect feature on the reels. A twelve-slot free-spins
 * panel is shown or reset, extra prize symbols are placed on stopped reel positions, activator
 * symbols fly into panel slots and can push multipliers back onto icons, and prize values fly into
 * activators and then on to the win display. Each public method returns an AbstractAction tree
 * built from SequenceAction, ParallelAction, FuncIntervalAction and EmptyIntervalAction. Reel
 * entities, node lookups and win sums are resolved when the tree is built, while the lambdas
 * change states, text, sound and wins only when the tree runs. ReduceTotalWin adds to the same
 * feature-win holder whose current value CollectPrizes later subtracts from the response totals it
 * sends to the win controller.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175
{
    using Autofac;
    using Solrivex.BaseViews;
    using Solrivex.Common.Util;
    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
    using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
    using Solrivex.Shared;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using Pulse.Scene;
    using System.Collections.Generic;
    using System.Linq;
    using reelengine.pcl.src.GameComponentsProviders;
    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using System;
    using reelengine.pcl;
    using Pulse;
    
    public class Game175CollectComponent : FlyActionHelper
    {
        private Node _gameNode;
        private Node _fs_panel;
        private Node _waterfall;

        private readonly IReelSoundModel _reelsSoundModel;
        protected MultiSceneReelsEngine _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly IIconsSoundModel _iconSoundModel;
        private readonly IFadeReelsProvider _fadeReelsProvider;

        private readonly IFeatureWinHolder _featureWinHolder;

        private Node _anim_length;
        private Random _rnd = new Random();

        /// <summary>
        /// Loaded from the additional content manager; CollectPrizes uses the duration of its
        /// "anim" state to space out the prize flights.
        /// </summary>
        private Node _flyScene;

        private List<int> _MULTS = new List<int>() { 2, 3, 4, 5, 6, 7, 8, 10 };
        private int _speed = 200;

        private ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved from the container on first read instead of in the constructor, then cached in
        /// _totalWinController; only CollectPrizes reads it.
        /// </summary>
        private ITotalWinController TotalWinController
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

        public Game175CollectComponent(Pulse.ServiceContainer container)
            : base(container)
        {
            // The cast throws InvalidCastException when the provider's engine is not a
            // MultiSceneReelsEngine, so a wrong engine fails here at construction rather than
            // partway through an animation.
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            _fs_panel = _gameNode.FindById("fs_panel");
            _waterfall = _gameNode.FindById("waterfall");
            // Nodes are looked up once here; _anim_length is only read for state durations that
            // time the text changes in the middle of icon animations.
            _anim_length = _gameNode.FindById("anim_length");
            _flyScene = _contentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManagerProvider.GetAdditionalContentManager(), "feature.scene");
        }

        public AbstractAction ShowFsPanel(int progressStep = 0)
        {
            // Slot ids run from item1 to item12, so larger steps are capped: a step of 15
            // activates item1 through item12, and the default of 0 only plays "animShow".
            progressStep = progressStep > 12 ? 12 : progressStep;
            List<AbstractAction> fsPanelActions = new List<AbstractAction>();

            fsPanelActions.Add(new FuncIntervalAction(() =>
            {
                _fs_panel.StateMachine.SwitchToState("animShow");
                for (int i = 1; i <= progressStep; i++)
                {
                    // Every slot from item1 up to the step is switched to "active", not only the
                    // newest one.
                    _fs_panel.FindById(String.Format("item{0}", i)).StateMachine.SwitchToState("active");
                }
            }, true));

            return new SequenceAction(fsPanelActions);
        }

        public AbstractAction HideFsPanel()
        {
            List<AbstractAction> fsPanelActions = new List<AbstractAction>();

            fsPanelActions.Add(new FuncIntervalAction(() =>
            {
                _fs_panel.StateMachine.SwitchToState("animClose");
                // The bound of 13 covers all twelve slots, item1 to item12, and returns each one
                // to "dis" while the panel plays "animClose".
                for (int i = 1; i < 13; i++)
                {
                    _fs_panel.FindById(String.Format("item{0}", i)).StateMachine.SwitchToState("dis");
                }
            }, true));

            return new SequenceAction(fsPanelActions);
        }

        public AbstractAction AddExtraSymbols(List<Game175ExtraPrizeInfo> extraPrizeInfos)
        {
            // Null or empty input returns a zero-length action, so the caller's sequence still
            // gets a valid step.
            if (extraPrizeInfos == null || !extraPrizeInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> stageActions = new List<AbstractAction>();
            stageActions.Add(new FuncIntervalAction(() => _waterfall.StateMachine.SwitchToState("anim"), true));
            // Symbol swaps happen in the middle of the waterfall animation. With an "anim" of 1000
            // ms and three prizes, 500 ms pass, then three swaps 50 ms apart, then another 500 ms,
            // so the appear animations start 1150 ms in. Integer division drops an odd
            // millisecond.
            stageActions.Add(new EmptyIntervalAction(_waterfall.StateMachine.GetStateDuration("anim") / 2));

            foreach (Game175ExtraPrizeInfo prizeInfo in extraPrizeInfos)
            {
                // The entity is fetched now, at build time, from the prize position;
                // FirstOrDefault gives null when nothing stands there.
                Entity prizeEntity = _reelsEngine.GetReelStopedEntities(prizeInfo.PrizePosition).FirstOrDefault();
                stageActions.Add(new FuncIntervalAction(() =>
                {
                    // Setting "DrawableIndex" to PrizeId changes what the entity draws; after a 50
                    // ms gap, the PrizeWin value is written into "icon_txt" with the "active"
                    // state.
                    prizeEntity.AddComponent("DrawableIndex", prizeInfo.PrizeId);
                }, true));

                stageActions.Add(new EmptyIntervalAction(50));
                stageActions.Add(new FuncIntervalAction(() => Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), prizeEntity, prizeInfo.PrizeWin, prizeInfo.PrizePosition, "active", "icon_txt"), true));
            }

            stageActions.Add(new EmptyIntervalAction(_waterfall.StateMachine.GetStateDuration("anim") / 2));
            stageActions.Add(new FuncIntervalAction(() => _waterfall.StateMachine.SwitchToState("default"), true));

            List<AbstractAction> prizeActions = new List<AbstractAction>();

            // In this second pass every prize plays "appear" inside one ParallelAction, so the
            // stage lasts a single appear duration however many prizes there are.
            foreach (Game175ExtraPrizeInfo prizeInfo in extraPrizeInfos)
            {
                List<AbstractAction> extraPrizeActions = new List<AbstractAction>();
                Entity prizeEntity = _reelsEngine.GetReelStopedEntities(prizeInfo.PrizePosition).FirstOrDefault();


                extraPrizeActions.Add(new FuncIntervalAction(() =>
                {
                    // Stopping before playing restarts the shared "appear" sound instance for each
                    // prize.
                    _reelsSoundModel.GetSoundInstance("appear").Stop("");
                    _reelsSoundModel.GetSoundInstance("appear").Play("");

                    _reelsEngine.StartAnimation(prizeEntity, "appear");
                }, true));

                // The wait uses the "appear" duration of a fixed icon id, not the duration of the
                // prize entity's own animation.
                extraPrizeActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(11, "appear")));

                extraPrizeActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("appear").Stop("");
                    _reelsEngine.StopAnimation(prizeEntity, "appear");
                }, true));

                prizeActions.Add(new SequenceAction(extraPrizeActions));
            }

            stageActions.Add(new ParallelAction(prizeActions));

            return new SequenceAction(stageActions);
        }

        public AbstractAction CollectActivators(List<Game175ActivatorCollectInfo> collectInfos)
        {
            if (collectInfos == null || !collectInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> stageActions = new List<AbstractAction>();
            // Fading is switched off once, before the first flight.
            stageActions.Add(new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false), true));

            foreach (Game175ActivatorCollectInfo collectInfo in collectInfos)
            {
                // Steps above 12 have no panel slot, so a zero-length placeholder is added and
                // neither a flight nor a multiplier update runs for that activator.
                if (collectInfo.ProgressStep > 12)
                {
                    // - fs_panel doesn't contain needed item
                    stageActions.Add(new EmptyIntervalAction(0));
                }
                else
                {
                    Entity activatorEntity = _reelsEngine.GetReelStopedEntities(collectInfo.ActivatorPosition).FirstOrDefault();
                    Node holder = _fs_panel.FindById(String.Format("item{0}", collectInfo.ProgressStep));
                    Vector2D holderPosition = GetDestinationMovingScenePosition(holder);

                    // Returns a pair of actions for the flight from the activator icon to the
                    // slot's scene position; both are added back to back below.
                    var collectActions = CollectFromIconToMachineHolder(
                        collectInfo.ActivatorPosition,
                        holderPosition,
                        0,
                        true, false, "feature.scene", "icon_txt", "anim", null, true, true);
                    
                    stageActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsEngine.StartAnimation(activatorEntity, "collectPanel");
                        _reelsSoundModel.GetSoundInstance("collect").Stop("");
                        _reelsSoundModel.GetSoundInstance("collect").Play("");
                    }, true));

                    stageActions.Add(collectActions.Item1);
                    stageActions.Add(collectActions.Item2);

                    stageActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect").Stop("");
                        _reelsEngine.StopAnimation(activatorEntity, "collectPanel");
                    }, true));

                    stageActions.Add(new FuncIntervalAction(() =>
                    {
                        // The target slot switches to "animActive" only after the flight and the
                        // activator's "collectPanel" animation have ended.
                        holder.StateMachine.SwitchToState("animActive");
                    }, true));

                    
                    List<AbstractAction> multActions = new List<AbstractAction>();
                    // Only an activator whose multiplier is above 1 and has changed triggers the
                    // push-back. The inner loop then covers every activator in collectInfos, not
                    // only this one, and runs them all in parallel.
                    if (collectInfo.Multiplier > 1 && collectInfo.IsMultiplierUpdated)
                    {

                        foreach(Game175ActivatorCollectInfo ci in collectInfos)
                        {
                            List<AbstractAction> multUpdateActions = new List<AbstractAction>();

                            // First() here, unlike the FirstOrDefault lookups elsewhere, throws
                            // InvalidOperationException when the position holds no entity.
                            Entity e = _reelsEngine.GetReelStopedEntities(ci.ActivatorPosition).First();
                            Node iconNode = e.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
                            // The multiplier text nodes are collected at build time, and the
                            // lambda below writes into this same list.
                            List<BitmapTextNode> texts = iconNode.FindAllById<BitmapTextNode>("icon_mult_txt");
                            Vector2D pos = GetDestinationMovingScenePosition(holder);
                            // Each flight starts at the current slot and lands on the activator
                            // icon, carrying ci.Multiplier.
                            var colAct = CollectFromMachineHolderToIcon(ci.ActivatorPosition, pos, ci.Multiplier, true, true, "feature.scene", "icon_txt", "animMultPanel");

                            multUpdateActions.Add(colAct.Item1);
                            multUpdateActions.Add(colAct.Item2);

              

                            // The state comes from the outer collectInfo, so every icon in this
                            // pass gets "show_mult" when that multiplier is 2 and "update_mult"
                            // otherwise.
                            string multState = (collectInfo.Multiplier == 2) ? "show_mult" : "update_mult";

                            multUpdateActions.Add(new FuncIntervalAction(() => iconNode.StateMachine.SwitchToState(multState), true));
                            multUpdateActions.Add(new EmptyIntervalAction(_anim_length.StateMachine.GetStateDuration("anim_length_update")));

                            multUpdateActions.Add(new FuncIntervalAction(() => {
                                if (texts != null && texts.Any())
                                {
                                    foreach (BitmapTextNode node in texts)
                                        node.Text = ci.Multiplier.ToString();
                                }
                            }, true));
                            
                            
                            // The text changes partway through the icon animation. With
                            // "update_mult" at 1200 ms and "anim_length_update" at 400 ms, the
                            // digits are set at 400 ms and the other 800 ms follow, so the step
                            // lasts exactly the animation.
                            multUpdateActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(e, "update_mult") - _anim_length.StateMachine.GetStateDuration("anim_length_update")));

                            multActions.Add(new SequenceAction(multUpdateActions));
                        }


                        stageActions.Add(new ParallelAction(multActions));
                    }
                }
            }

            return new SequenceAction(stageActions);
        }

        /// <summary>
        /// Despite its name, this adds each entry's TotalWin to the feature win for the current
        /// spin: entries of 50 and 30 add 80. Null or empty input adds nothing.
        /// </summary>
        public void ReduceTotalWin(List<Game175PrizeCollectInfo> collectInfos) {
            if (collectInfos == null || !collectInfos.Any()) return;

            foreach (Game175PrizeCollectInfo info in collectInfos)
            {
                _featureWinHolder.AddFeatureWinForCurrentSpin(info.TotalWin);
            }
        }

        public AbstractAction CollectPrizes(List<Game175PrizeCollectInfo> collectInfos)
        {
            if (collectInfos == null || !collectInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> stageActions = new List<AbstractAction>();
            // Activators are processed one after another: prizes gather into the activator, the
            // multiplier is applied if there is one, and the total flies to the win display and
            // updates the running win.
            stageActions.Add(new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false), true));

            foreach (Game175PrizeCollectInfo collectInfo in collectInfos)
            {
                Entity activatorEntity = _reelsEngine.GetReelStopedEntities(collectInfo.ActivatorPosition).FirstOrDefault();
                
                // activatorWin is declared inside the loop, so every activator starts from 0 and
                // its closures capture their own variable.
                double activatorWin = 0;

                List<AbstractAction> fishingActions = new List<AbstractAction>();

                stageActions.Add(new FuncIntervalAction(() => {
                    _reelsEngine.StartAnimation(activatorEntity, "fishing_start");
                }, true));

                // The prize flights start only after "fishing_start" has finished.
                stageActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "fishing_start")));

                var time = 0;
                foreach (int pPosition in collectInfo.PrizePositions)
                {
                    List<AbstractAction> prizesActions = new List<AbstractAction>();
                    // Prize flights run in parallel but are staggered by 0.8 of the fly scene's
                    // "anim" duration. With 1000 ms and three prizes they start at 0, 800 and 1600
                    // ms.
                    prizesActions.Add(new EmptyIntervalAction((int)(_flyScene.StateMachine.GetStateDuration("anim") * 0.8 * time)));
                    time++;

                    var prizeEntity = _reelsEngine.GetReelStopedEntities(pPosition).FirstOrDefault();
                    
                    prizesActions.Add(new FuncIntervalAction(() => _reelsEngine.StartAnimation(prizeEntity, "collect"), true));


                    var col = CollectFromIconToIcon(
                        pPosition,
                        collectInfo.ActivatorPosition,
                        0,
                        false, false, "feature.scene", "icon_txt", "anim");

                    prizesActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect").Stop("");
                        _reelsSoundModel.GetSoundInstance("collect").Play("");
                    }, true));

                    prizesActions.Add(col.Item1);
                    prizesActions.Add(col.Item2);

                    prizesActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect").Stop("");
                    }, true));

                    // The sum is built at build time. A position listed twice takes the first
                    // matching PrizeWin entry both times, because IndexOf returns the first match.
                    activatorWin += collectInfo.PrizeWin[collectInfo.PrizePositions.IndexOf(pPosition)];
                    // The copy is needed because a lambda captures the variable, not its value;
                    // without it, every prize step would show the final sum. With PrizeWin values
                    // 10, 20 and 5, the activator shows 10, then 30, then 35.
                    double curWin = activatorWin;
                    prizesActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsEngine.SwitchIconToState(activatorEntity, "collect");
                        _reelsEngine.StopAnimation(prizeEntity, "collect");
                        Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), activatorEntity,
                            NumberFormatter.FormatLongCoins1K(curWin));
                    }, true));

                    prizesActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "collect")));
                    

                    fishingActions.Add(new SequenceAction(prizesActions));
                }

                // The activator waits for all of its staggered prize sequences before
                // "fishing_finish" starts.
                stageActions.Add(new ParallelAction(fishingActions));

                stageActions.Add(new FuncIntervalAction(() => {
                    _reelsEngine.StartAnimation(activatorEntity, "fishing_finish");
                }, true));

                stageActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "fishing_finish")));

                stageActions.Add(new FuncIntervalAction(() => {
                    _reelsEngine.StopAnimation(activatorEntity, "fishing_finish");
                }, true));

                if (collectInfo.Multiplier > 1) {

                    // This build-time reassignment means the lambda below reads TotalWin when it
                    // runs, replacing the plain prize sum on the icon.
                    activatorWin = collectInfo.TotalWin;
                    stageActions.Add(new FuncIntervalAction(() => {
                        _reelsEngine.StartAnimation(activatorEntity, "collect_mult");
                    }, true));

                    stageActions.Add(new EmptyIntervalAction(_anim_length.StateMachine.GetStateDuration("anim_length_collect")));

                    stageActions.Add(new FuncIntervalAction(() =>
                    {
                        Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), activatorEntity,
                            NumberFormatter.FormatLongCoins1K(activatorWin));
                    }, true));


                    // The same split as the activator multiplier update: the text changes after
                    // "anim_length_collect", and the rest of "collect_mult" follows.
                    stageActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "collect_mult") - _anim_length.StateMachine.GetStateDuration("anim_length_collect")));


                    stageActions.Add(new FuncIntervalAction(() =>
                    {
                        // Clears the multiplier text and returns it to "default" before the
                        // "collect_mult" animation stops.
                        Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), activatorEntity,
                            "", "default", "icon_mult_txt");

                        _reelsEngine.StopAnimation(activatorEntity, "collect_mult");
                    }, true));

                    stageActions.Add(new EmptyIntervalAction(500));


                }

                stageActions.Add(new EmptyIntervalAction(500));

                // The flight to the win display is built here, but it only runs after the icon
                // text is cleared and "collectTW" has started.
                var colAct = CollectSceneOnIconToHud(collectInfo.ActivatorPosition, collectInfo.TotalWin, true, false, "feature.scene", "icon_txt", "animMult");


                stageActions.Add(new FuncIntervalAction(() =>
                {
                    Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), activatorEntity,
                        "", null, "icon_txt");
                }, true));

                stageActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect").Stop("");
                    _reelsSoundModel.GetSoundInstance("collect").Play("");
                    _reelsEngine.StartAnimation(activatorEntity, "collectTW");
                }, true));

                stageActions.Add(colAct.Item1);
                stageActions.Add(colAct.Item2);

                stageActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect").Stop("");
                    _reelsEngine.StopAnimation(activatorEntity, "collectTW");
                }, true));
              

                stageActions.Add(new FuncIntervalAction(() =>
                {
                    _featureWinHolder.ReduceRemainingFeatureWin(collectInfo.TotalWin);
                    // ReduceRemainingFeatureWin runs first. The two values passed to
                    // AddCurrentWin, the free-spins total and the response total each minus the
                    // current feature win, are read only when this action runs.
                    TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value - _featureWinHolder.GetCurrentFeatureWin(), _gameStateMachine.CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                }, true));


            }

            stageActions.Add(new EmptyIntervalAction(600));


            
            stageActions.Add(new FuncIntervalAction(() =>
            {
                // After every activator has finished, AddTotalWin receives the same two
                // differences, with a 600 ms pause before and after.
                TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value - _featureWinHolder.GetCurrentFeatureWin(), _gameStateMachine.CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
            }, true));



            stageActions.Add(new EmptyIntervalAction(600));

            return new SequenceAction(stageActions);
        }
    }
}
