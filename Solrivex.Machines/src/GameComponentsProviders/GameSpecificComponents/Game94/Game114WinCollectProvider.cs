/*
 * Plays a collect sequence when the Stop state is entered: the jackpot win of each "SymbolPrice"
 * group is animated from its icon to the footer's total-win holder and added to the shown total,
 * one group at a time. The constructor resolves the reel engine and models, loads a collect scene
 * once and chains StopEntered after the Stop state's own enter action. StopEntered decides whether
 * to collect. It orders the groups by reel, then row, and first shows the total minus their sum.
 * For each group it then appends a win animation, a move of the shared scene, an increment of the
 * total, an icon reset and a jackpot counter reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game114WinCollectProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel _iconModel;
        protected readonly ReelsEngine ReelEngine;
        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected PersonalJackpotCounterProvider _jackpotCounter;
        protected ITotalWinController _totalWinController;
        private SlotSession _slotSession;
        private Node _scene;
        private IGameResourcesProvider _gameResourceProvider;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        private IIconEnumerator _iconEnumerator;

        /// <summary>
        /// The controller is resolved on first access and cached, so later reads reuse the same
        /// instance.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController
                        = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        public Game114WinCollectProvider(ServiceContainer container)
            :
            base(container)
        {
            _container = container;
            Node node = Container.GetService<ISlotGame>().GameNode;
            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _gameResourceProvider =
                Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel; 
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _jackpotCounter = container.GetService<PersonalJackpotCounterProvider>();
            _reelsSoundModel
                = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // The existing enter action runs first, then ours. StopEntered is passed as a factory
            // rather than called here, so its action is built from the response that is current
            // when Stop is entered.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(StopEntered));

            IconAnimationHelper = ReelEngine.IconAnimationHelper;

            ISlotContentManagerProvider contentManagerProvider
                = container.GetService<ISlotContentManagerProvider>();
            // The collect scene is loaded once and reused for every group of every spin. A maximal
            // draw order puts it above the other children of the game node.
            _scene = contentManagerProvider.LoadNodeFromContentManagerByAspect(
                contentManagerProvider.GetSlotContentManager(), "feature_collect_mobile.scene");
            _scene.DrawOrder = int.MaxValue;
            container.GetService<ISlotGame>().GameNode.AddChild(_scene);
        }

        protected virtual AbstractAction StopEntered()
        {
            ISpinResponse spinResponse = _gameStateMachine.CurrentResponse;
            
            // Because && binds tighter than ||, this skips collecting when there are no groups,
            // during "free" spins unless the event is "groupSwitched", and during "freeRespin"
            // spins unless the event is "finished". Base-game spins with groups always collect.
            if (spinResponse.SpecialSymbolGroups == null ||
                spinResponse.SpecialSymbolGroups.Count == 0 ||
                spinResponse.IsFreeSpins && 
                spinResponse.FreeSpinsInfo.Name == "free" &&
                spinResponse.FreeSpinsInfo.Event != "groupSwitched" ||
                spinResponse.IsFreeSpins &&
                spinResponse.FreeSpinsInfo.Event != "finished" &&
                spinResponse.FreeSpinsInfo.Name == "freeRespin")
                return new EmptyIntervalAction();

            Node footer 
                = ((Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)
                        .Footer);
            Node animNode = footer.FindById("glowAnimation");
            Node totalWinHolder = footer.FindById("TotalWinHolder");
            List<AbstractAction> actions = new List<AbstractAction>();

            var container = (_container.GetService<IGameResourcesProvider>()
                as global::ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider).SlotNode;
            
            actions.Add(new EmptyIntervalAction());
            var jackpotGroups = spinResponse.SpecialSymbolGroups.Where(
                x => { return x.Type == "SymbolPrice"; }).ToList();

            // Positions are flat indices, with reel = position % ReelCount and row = position /
            // ReelCount. With 5 reels, position 7 is reel 2 row 1 and position 12 is reel 2 row2,
            // so 7 sorts first. Groups therefore play reel by reel, top to bottom within a reel.
            jackpotGroups.Sort((x, y) =>
            {
                long xPosition = (int) x.Positions.FirstOrDefault();
                int xReel = (int) (xPosition % ReelEngine.ReelConfig.ReelCount);
                int xIcon = (int) (xPosition / ReelEngine.ReelConfig.ReelCount);

                var yPostition = y.Positions.FirstOrDefault();
                int yReel = (int) (yPostition % ReelEngine.ReelConfig.ReelCount);
                int yIcon = (int) (yPostition / ReelEngine.ReelConfig.ReelCount);

                if (xReel > yReel)
                {
                    return 1;
                }

                if (xReel < yReel)
                {
                    return -1;
                }

                if (xReel == yReel)
                {
                    if (xIcon > yIcon)
                    {
                        return 1;
                    }
                    if (xIcon < yIcon)
                    {
                        return -1;
                    }
                    return 0;
                }

                return 0;
            });

            // The start value leaves out the collected wins so that each one can be added back
            // during its own step. With a TotalWin of 150 and groups of 20 and 30, the display
            // goes 100, then 120, then 150.
            double totalMinorSumm = jackpotGroups.Sum(x => x.TotalJackPotWin.GetValueOrDefault());

            double totalWin = spinResponse.TotalWin - totalMinorSumm;
            // When the "free" group switches, the base is the accumulated free-spins total rather
            // than this spin's win.
            if (spinResponse.IsFreeSpins && spinResponse.FreeSpinsInfo.Name == "free" &&
                spinResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                totalWin = spinResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalMinorSumm;
            }

            // The same rule applies when a "freeRespin" round finishes while a "free" group is
            // still listed.
            if (spinResponse.IsFreeSpins &&
                spinResponse.FreeSpinsInfo.Name == "freeRespin" &&
                spinResponse.FreeSpinsInfo.Event == "finished" &&
                spinResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
            {
                totalWin = spinResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalMinorSumm;
            }

            // The lambda captures totalWin itself, not a copy. It runs before any increment step,
            // so it shows the reduced start value.
            actions.Add(new FuncIntervalAction(() =>
            {
                TotalWinController.ShowTotalWin(totalWin, 600);
            }, true));
            
            // The grand-jackpot check is made now, while the sequence is built, and its reset
            // plays before the first collection.
            actions.Add(ResetGrandJPIfRequired());
            actions.Add(new EmptyIntervalAction(1000));

            var _resourceProvider = _container.GetService<IGameResourcesProvider>();
            var coinSound = _resourceProvider.FindSound("icon_020");
            var majorSound = _resourceProvider.FindSound("icon_021");
            
            var multiScene = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>()
                as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;

            // Every step below is only queued here. The closures capture group, entities and the
            // shared totalWin, and they run in order when the sequence plays.
            foreach (SpecialSymbolGroup @group in jackpotGroups)
            {
                // Only the first position of a group is used to find its icon and its place on
                // screen.
                int? iconPostion = group.Positions.FirstOrDefault();
                double iconWin = group.TotalJackPotWin.GetValueOrDefault();
                int reel = (int) (iconPostion % ReelEngine.ReelConfig.ReelCount);
                int icon = (int) (iconPostion / ReelEngine.ReelConfig.ReelCount);
                List<Entity> entities = ReelEngine.GetStopedEntities(
                    reel,
                    icon,
                    true);
                // Each entity at that cell starts its "win" animation and plays icon sound 200,
                // which the reset step stops again.
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entitity in entities)
                    {
                        ReelEngine.StartAnimation(entitity, "win");
                        _iconSoundModel.GetIconSound(200).Play();
                    } 
                }, true));
                actions.Add(new FuncIntervalAction(() =>
                {
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }, true));
                var iconPos = ReelEngine.InternalConfig.ReelsOffset[reel];
                // The pause after the move is a quarter of the first entity's "collect" animation
                // duration.
                int animWaitTime =
                    ReelEngine.IconAnimationHelper.GetEntityAnimDuration(
                        entities.FirstOrDefault(), "collect")/4;
                var entity = ReelEngine.GetStopedEntities(reel, icon, true).FirstOrDefault();
                // The cell's local position comes from the reel offset plus symbol size times reel
                // and row, shifted by the animated-icons holder. It is then scaled by the slot
                // node's first child and offset by its position to get the scene position.
                var targetPos = new Vector2D(
                    ReelEngine.ReelConfig.SymbolSize.X * reel + iconPos.X,
                    ReelEngine.ReelConfig.SymbolSize.Y * icon + iconPos.Y) +
                                _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                targetPos = new Vector2D(
                    targetPos.X * container.Children[0].TransformModel.Scale.X,
                    targetPos.Y * container.Children[0].TransformModel.Scale.Y) +
                            _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

                // This assignment happens while the sequence is built, not when the step plays.
                _scene.TransformModel.Position = targetPos;
                // The destination is the world position of the total-win holder, shifted back by
                // half a symbol on each axis.
                Vector2D position = totalWinHolder.GetWorldPosition()
                                    - new Vector2D(
                                        ReelEngine.ReelConfig.SymbolSize.X / 2f,
                                        ReelEngine.ReelConfig.SymbolSize.Y / 2f);
                InterpolateIntervalAction<Vector2D> action
                    = new InterpolateIntervalAction<Vector2D>()
                      {
                          Duration = 350,
                          StartValue = targetPos,
                          EndValue = new Vector2D(position.X, position.Y),
                          InterpolateFunction = Vector2D.LinearInterpolation
                      };
                action.ValueChange += pos=>
                {
                    _scene.TransformModel.Position = pos;
                };
                actions.Add(action);
                actions.Add(new EmptyIntervalAction(animWaitTime));
                // The increments accumulate in the shared totalWin across groups in sorted order.
                // AddTotalWin receives both the new total and the amount added, and the footer
                // glow is triggered each time.
                actions.Add(new FuncIntervalAction(() =>
                {
                    totalWin += iconWin;
                    double totalAccWin = (double) totalWin;
                    TotalWinController.AddTotalWin(totalAccWin, iconWin, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }, true));
                // This step returns each icon to idle and lowers its draw order by 100. Icons with
                // drawable index 50 are switched to index 20. They get the first "icon_20" node
                // from the multi-scene provider, a value description carrying the group's win,
                // position and subtype, and a NeedUpdate flag.
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (Entity e in entities)
                    {
                        ReelEngine.StopAnimation(e, "win");
                        e.Get<Node>(
                            ReelEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .StateMachine.SendEvent(new ParamEvent<string>("idle"));
                        ((e.Get<Node>(
                            ReelEngine.EntityEngine.GetComponentIndex("IconNode"))))
                            .DrawOrder = e.Get<Node>(
                            ReelEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .DrawOrder - 100;

                        if (e.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                            50)
                        {
                            e.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 20);
                            Node jpFrame = multiScene.GetIconNodes($"icon_{e.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}").FirstOrDefault();
                            e.Set(ReelEngine.EntityEngine.GetComponentIndex("IconNode"), jpFrame);
                            var iconDescription = new MultiSceneIconValueDescription("icon_txt",group.TotalJackPotWin,iconPostion,group.SubType);
                            e.AddComponent("IconValue", iconDescription);
                            e.AddComponent("NeedUpdate", true);
                        }
                        _iconSoundModel.GetIconSound(200).Stop();
                    }
                }, true));
                actions.Add(new FuncIntervalAction(() =>
                {
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }, true));
                // Only the "major" subtype resets a counter, at index 2. Other subtypes, or a
                // missing counter, do nothing.
                actions.Add(new FuncIntervalAction(() =>
                {
                    if (_jackpotCounter != null)
                    {
                        switch (group.SubType)
                        {
                            case "major":
                                {
                                    _jackpotCounter.ResetJackpotValue(2);
                                    break;
                                }
                        }
                    }
                }, true));
                actions.Add(new EmptyIntervalAction(50));
            }

            
            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// Returns an empty action when the current response has no "JackPotWin" group. Otherwise
        /// it returns an action that resets jackpot counter 3 when it runs, if a counter exists.
        /// </summary>
        protected AbstractAction ResetGrandJPIfRequired()
        {
            SpecialSymbolGroup jpGroup = GetSpecialSymbolsByMarker(
                CurrentResponse, "JackPotWin")?.FirstOrDefault();

            if (jpGroup == null)
                return new EmptyIntervalAction();

            return new FuncIntervalAction(() =>
            {
                _jackpotCounter?.ResetJackpotValue(3);
            }, true);
        }
    }
}
