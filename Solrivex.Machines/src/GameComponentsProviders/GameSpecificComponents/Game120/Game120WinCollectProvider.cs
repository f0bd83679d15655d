/*
 * Plays the crystal-collect effect each time the game state machine enters Stop. Every "Coins"
 * special symbol group on the current response gets a pooled feature-collect scene, which animates
 * and moves from the group's first reel position to the crystal counter. Groups are ordered by
 * position, and their sequences run in parallel under one ActionActivator. A final step stops the
 * collect sound and writes the "TotalCrystals" amount to the counter text nodes and the in-game
 * shop. Scenes are returned to a pool when their animation ends and are reused on later stops, and
 * Deinitialize tears down the pooled ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
 

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120    
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game120WinCollectProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel _iconModel;

        protected readonly ReelsEngine ReelEngine;

        protected readonly IconAnimationHelper IconAnimationHelper;

        protected readonly IIconsSoundModel _iconSoundModel;

        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        protected readonly ServiceContainer _container;

        protected ITotalWinController _totalWinController;

        private SlotSession _slotSession;
        private List<Node> _scenes;
        private IGameResourcesProvider _gameResourceProvider;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        private Node _gameNode;
        private Node _icon_holder_0_0;
        private Node _root;
        private IIconEnumerator _iconEnumerator;
        private InGameShopController _shop;
        private ActionActivator _activator;

        public Game120WinCollectProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            var gameNode = Container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _slotSession = container.GetService<SlotSession>();
            _shop = container.GetService<InGameShopController>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _icon_holder_0_0 = _gameNode.FindById<Node>("icon_holder_0_0");
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            ReelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // StopEntered runs each time the game state machine enters Stop.
            _gameStateMachine.Stop.Entered += StopEntered;
            IconAnimationHelper = ReelEngine.IconAnimationHelper;
            _scenes = new List<Node>();
            // The counters start from the crystal count in the session's shop info; StopEntered
            // later overwrites them from the spin response.
            var crystalCounter = _root.FindAllById<BitmapTextNode>("crystal_txt");
            _activator = new ActionActivator(_root.Game);
            if (crystalCounter != null)
            {
                foreach (var x in crystalCounter)
                    x.Text = NumberFormatter.Format(_container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo.Crystals, 2);
            }
        }

        /// <summary>
        /// Hands out a collect scene. With an empty pool it loads "feature_collect_mobile.scene",
        /// draws it with int.MaxValue order, removes its mask and attaches it under the slot node's
        /// first child; otherwise it takes the first pooled scene out of the pool. A newly loaded
        /// scene enters the pool only through ReturnFsScene.
        /// </summary>
        private Node CreateFsScene()
        {
            Node fsScene;
            if(_scenes.Count == 0)
            {
                var slotContentProvider = _container.GetService<ISlotContentManagerProvider>();
                fsScene =
                    slotContentProvider.LoadNodeFromContentManagerByAspect(slotContentProvider.GetSlotContentManager(), "feature_collect_mobile.scene");

                fsScene.DrawOrder = int.MaxValue;
                fsScene.RemoveMask();
                
                (_gameResourceProvider.SlotNode).Children[0].AddChild(fsScene);
            }
            else
            {
                fsScene = _scenes.FirstOrDefault();
                _scenes.Remove(fsScene);
                return fsScene;
            }

            return fsScene;
        }

        private void ReturnFsScene(Node fsScene)
        {
            _scenes.Add(fsScene);
        }

        protected virtual void StopEntered()
        {
            var response = _gameStateMachine.CurrentResponse;

            // The zero-length empty action keeps the parallel step from being empty when the
            // "Coins" list is empty; a null group list leaves StopEntered without starting
            // anything.
            List<AbstractAction> actions = new List<AbstractAction>();

            actions.Add(new EmptyIntervalAction(0));
            var payGroups = response.SpecialSymbolGroups?.Where(x => x.Type == "Coins").ToList();

            if(payGroups == null) return;
            // Groups are ordered by first position modulo ReelCount, then by that position divided
            // by ReelCount. With ReelCount 5, position 7 (7 % 5 = 2) comes before position 3 (3 %
            // 5 = 3).
            payGroups.Sort((x,y) =>
            {
                int aY = (int)(x.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                int aX = (int)(x.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);

                int bY = (int)(y.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                int bX = (int)(y.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);

                if (aY > bY)
                {
                    return 1;
                }
                else if (aY < bY)
                {
                    return -1;
                }
                else if (aY == bY)
                {
                    if (aX > bX)
                    {
                        return 1;
                    }
                    else if (aX < bX)
                    {
                        return -1;
                    }
                    else return 0;
                }
                else return 0;
            });

            var modules = _container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo.Modules;

            foreach (var payGroup in payGroups)
            {
                List<AbstractAction> actions1 = new List<AbstractAction>();
                var icon = payGroup.Positions.FirstOrDefault();
                double payAmount = payGroup.TotalJackPotWin.GetValueOrDefault();

                // This uses the same split as the sort: with ReelCount 5, position 7 gives row 2
                // and column 1, which pick the stopped entity the move starts from.
                int row = (int)(icon % ReelEngine.ReelConfig.ReelCount);
                int column = (int)(icon / ReelEngine.ReelConfig.ReelCount);

                // Scenes are taken while the actions are built, not when they run, so n groups
                // hold n scenes at once and the pool grows to the largest count seen in one stop.
                var fsScene = CreateFsScene();

                actions1.Add(new FuncIntervalAction(() =>
                {
                    fsScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));

                // анимация мувинга к счетчику

                int time = 300;
                var firstEnt = ReelEngine.GetStopedEntities(row, column).FirstOrDefault();
                var pos = firstEnt.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));
                var endPos = _root.FindById("crystal_amount_holder").TransformModel.Position;

                // The entity's Position component is offset by the anim icons holder's position,
                // and the move ends at the "crystal_amount_holder" node's position.
                var moveAction = new InterpolateIntervalAction<Vector2D>()
                {
                    Duration = time,
                    StartValue = pos + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                    EndValue = new Vector2D(endPos.X, endPos.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                };

                moveAction.ValueChange += (newPos) =>
                {
                    fsScene.TransformModel.Position = newPos;
                };

                actions1.Add(new ParallelIntervalAction(moveAction));
                // After the 300-long move, an empty 300 interval follows before the scene is reset
                // to "default" and scale 1, then returned to the pool.
                actions1.Add(new EmptyIntervalAction(time));

                actions1.Add(new FuncIntervalAction(() =>
                {
                    fsScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    fsScene.TransformModel.Scale = new Vector2D(1, 1);
                    ReturnFsScene(fsScene);
                }));

                actions.Add(new SequenceAction(actions1));
            }
            // Any earlier collect sequence is ended before the activator is given the new one.
            _activator.End();
            _activator.Action = new SequenceAction(new FuncIntervalAction(() =>
                {
                    // Stop followed by Play restarts the collect sound, and only when there is at
                    // least one group.
                    if (payGroups.Count > 0)
                    {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                    }
                }),
                new ParallelAction(actions),
                new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect").Stop();

                    // The value is read from the response that is current when this step runs:
                    // TotalJackPotWin of the first "TotalCrystals" group.
                    var crystalCounter = _root.FindAllById<BitmapTextNode>("crystal_txt");
                    if (crystalCounter != null)
                    {
                        foreach (var textNode in crystalCounter)
                            textNode.Text = NumberFormatter.Format(
                                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "TotalCrystals").ToList().FirstOrDefault()
                                    .TotalJackPotWin.GetValueOrDefault(), 2);
                    }

                    // SetCrystalAmount gets the same total once per shop module.
                    for (int i= 0;i< modules.Count;i++)
                    {
                        _shop.SetCrystalAmount(_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "TotalCrystals").ToList().FirstOrDefault().TotalJackPotWin.GetValueOrDefault());
                    }

                    _activator.Stop();
                })
            );
            _activator.Start();
        }

        protected override void Deinitialize()
        {
            // Only scenes back in the pool are detached from their parents and deinitialized.
            foreach (var node in _scenes)
            {
                if (node.Parent != null)
                {
                    node.Parent.RemoveChild(node);
                }

                node.Deinitialize();
            }
            _scenes.Clear();

            base.Deinitialize();
        }
    }
}
