/*
 * Shows a floating win-amount label for each winning line, then puts the label scenes back into a
 * pool once their animation ends. GetWinLineSceneAction can be called directly or through the
 * action from EndFreeSpinsPopupSlotActions. It takes one pooled scene per line, places it with
 * GetMostCenterPosition, and chains show, wait and hide steps into one sequence per line. All of
 * these sequences run in parallel on a single action activator. GetMostCenterPosition converts
 * reel positions to screen coordinates through GetStartMovingScenePosition and records the cells
 * it picks in _allreadyUsedPos, which all lines of one batch share and which is cleared when the
 * parallel action completes.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using TimeSpan = System.TimeSpan;
using Solrivex.Common.Util;
using System;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
    internal class Game162PayItemController
    {
        /// <summary>
        /// Divisor applied to WinAmount times the current bet when the label text is formatted; the
        /// constructor defaults it to 100.
        /// </summary>
        private readonly int _divideWinBy;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Node _root;
        private readonly FreeFallReelsEngineV2 _reelEngine;
        private readonly GameResourcesProvider _gameResourceProvider;
        protected readonly GameStateMachine<ISpinResponse> GameStateMachine;
        private readonly ActionActivator _winLinePayActionActivator;
        private readonly SlotSession _slotSession;
        /// <summary>
        /// Pool of hidden label scenes; it grows to the largest number of lines shown at once,
        /// because every scene of a batch is taken before any is returned.
        /// </summary>
        private List<Node> _payItemScenes;
        /// <summary>
        /// Positions already picked as label anchors in the current batch, so that lines sharing
        /// cells get different anchors; only the Done handler clears it.
        /// </summary>
        private List<int> _allreadyUsedPos = new List<int>();


        public Game162PayItemController(ServiceContainer container, int divideWinBy = 100)
        {
            _divideWinBy = divideWinBy;
            _payItemScenes = new List<Node>();
            _root = container.GetService<ISlotGame>().GameNode;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // The cast requires the game engine to be a FreeFallReelsEngineV2, whose reel and line
            // lookups and stopped-entity queries the positioning code relies on.
            _reelEngine = (FreeFallReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            _winLinePayActionActivator = new ActionActivator(_root.Game);
            _slotSession = container.GetService<SlotSession>();
            GameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public virtual AbstractIntervalAction EndFreeSpinsPopupSlotActions()
        {
            // The win lines are read when the action runs, not when it is created, so the response
            // current at run time is used.
            return new FuncIntervalAction(() => GetWinLineSceneAction(GameStateMachine.CurrentResponse.WinLines));
        }

        private Node GetPayItemScene()
        {
            // An empty pool loads a fresh scene with draw order 10000, removes its mask and keeps
            // it hidden until its show step runs.
            if (_payItemScenes.Count == 0)
            {
                var scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetAdditionalContentManager(), "feature_text.scene");
                scene.DrawOrder = 10000;
                scene.RemoveMask();
                scene.Visible = false;
                return scene;
            }
            else
            {
                var scene = _payItemScenes.FirstOrDefault();
                _payItemScenes.Remove(scene);

                return scene;
            }
        }

        private void ReturnPayItemScene(Node scene)
        {
            _payItemScenes.Add(scene);
        }

        public void GetWinLineSceneAction(List<Line> winLines)
        {
            var actions = new List<AbstractAction>();

            foreach (var winLine in winLines)
            {
                // The scene and its position are fixed while the actions are built, before any of
                // them runs.
                var scene = GetPayItemScene(); 
                var actionsList = new List<AbstractAction>();
                
                Vector2D position = GetMostCenterPosition(winLine.IconsIndexes);
               

                actionsList.Add(new FuncIntervalAction(() =>
                {
                    var elements = scene.FindAllById<TextRendererNode>("win_text");
                    if (elements != null && elements.Any())
                    {
                        foreach (var winTextElement in elements)
                        {
                            // Example: WinAmount 250 with bet 40 and divisor 100 gives 250 * 40 /
                            // 100 = 100 before formatting.
                            winTextElement.Text = NumberFormatter.FormatLongCoins1K(winLine.WinAmount * _slotSession.CurrentBet.Bet / _divideWinBy,
                                false);
                        }
                    }
                   
                    _root.AddChild(scene);
                    scene.Visible = true; 
                    scene.TransformModel.Position = position;
                    // The "text" event starts the label animation, and the "color" child gets the
                    // line's symbol id as its state event.
                    scene.StateMachine.SendEvent(new ParamEvent<string>("text"));

                    var color = scene.FindById("color");
                    if (color != null)
                    {
                        color.StateMachine.SendEvent(new ParamEvent<string>(winLine.SymbolId.ToString()));
                    }
                }));

                // Waits as long as the enter action of the "text" state lasts; if that enter
                // action is not an interval action, the wait is 0 and the label is removed at
                // once.
                actionsList.Add(new EmptyIntervalAction((scene.StateMachine.FindStateById("text").EnterAction as AbstractIntervalAction)?.Duration ?? 0));

                actionsList.Add(new FuncIntervalAction(() =>
                {
                    // The scene is reset to its "default" state, unit scale and hidden before it
                    // goes back to the pool, so its next use starts from the same state.
                    _root.RemoveChild(scene);
                    scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    scene.TransformModel.Scale = new Vector2D(1,1);
                    scene.Visible = false; 
                    ReturnPayItemScene(scene);
                }));

                actions.Add(new SequenceAction(actionsList));
            }

            // The sequences for all lines start together, and the parallel action is done when the
            // longest one ends.
            _winLinePayActionActivator.Action = new ParallelAction(actions);
            _winLinePayActionActivator.Start();
            _winLinePayActionActivator.Action.Done += () =>
            {
                _allreadyUsedPos.Clear();
                _winLinePayActionActivator.Action = null;
                
            };

        }

        /// <summary>
        /// Chooses the cell that holds a line's label: the cell whose center is closest to the
        /// center of the bounding box around all of the line's cells. Example: cells spanning reels
        /// 0 to 4 on one row put the box center in the middle of reel 2, so the reel 2 cell is
        /// chosen if it qualifies.
        /// </summary>
        private Vector2D GetMostCenterPosition(IList<int> positions)
        {
            var minReel = positions.Min(x => _reelEngine.GetReelByPosition(x));
            var minLine = positions.Min(x => _reelEngine.GetLineByPosition(x));

            var maxReel = positions.Max(x => _reelEngine.GetReelByPosition(x));
            var maxLine = positions.Max(x => _reelEngine.GetLineByPosition(x));

            var minPosition = GetStartMovingScenePosition(_reelEngine.GetPosition(minReel, minLine));
            // Adding SymbolSize turns the corner position of the last cell into the far corner of
            // the box.
            var maxPosition = GetStartMovingScenePosition(_reelEngine.GetPosition(maxReel, maxLine)) + _reelEngine.ReelConfig.SymbolSize;
            var centerPosition = new Vector2D((maxPosition + minPosition).X / 2, (maxPosition + minPosition).Y / 2);

            // The first position is the default anchor and is kept even when it is already used or
            // has DrawableIndex 2.
            var mostCenterPositionsOrder = positions.FirstOrDefault();

        
            
            foreach (var currentPos in positions)
            {

                var positionForCheck = GetStartMovingScenePosition(currentPos) + new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2f,
                    _reelEngine.ReelConfig.SymbolSize.Y / 2f);
                var positionForCheck2 = GetStartMovingScenePosition(mostCenterPositionsOrder) + new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2f,
                    _reelEngine.ReelConfig.SymbolSize.Y / 2f);

                var lenghtNew = Math.Sqrt(Math.Pow(positionForCheck.X - centerPosition.X, 2.0) + Math.Pow(positionForCheck.Y - centerPosition.Y, 2.0));
                var lenghtOld = Math.Sqrt(Math.Pow(positionForCheck2.X - centerPosition.X, 2.0) + Math.Pow(positionForCheck2.Y - centerPosition.Y, 2.0));

                var entitty = _reelEngine.GetReelStopedEntities(_reelEngine.GetReelByPosition(currentPos),
                    _reelEngine.GetLineByPosition(currentPos), true).FirstOrDefault();
                // A candidate replaces the current best only if it is closer, not yet used in this
                // batch, and its stopped entity's DrawableIndex is not 2. Each replacement is
                // added to _allreadyUsedPos, so intermediate bests are marked as used as well.
                if (lenghtNew < lenghtOld && !_allreadyUsedPos.Contains(currentPos)  && entitty.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 2)
                {
                    _allreadyUsedPos.Add(currentPos);
                    mostCenterPositionsOrder = currentPos;
                }
            }

            var mostCenterPositions = GetStartMovingScenePosition(mostCenterPositionsOrder) + new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2f,
                _reelEngine.ReelConfig.SymbolSize.Y / 2f);
            

            return mostCenterPositions;
        }


        public Vector2D GetStartMovingScenePosition(int positionOnReels)
        {

            var reel = positionOnReels % _reelEngine.ReelConfig.ReelCount;
            var line = positionOnReels / _reelEngine.ReelConfig.ReelCount;

            var idxPos = _reelEngine.EntityEngine.GetComponentIndex("Position");
            var entity = _reelEngine.GetReelStopedEntities((int)reel, (int)line, true).FirstOrDefault();
            if (entity == null) return Vector2D.Zero;

            var reelPosition = entity.Get<Vector2D>(idxPos);
            var animIconsHolder = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;

            // The entity's position is scaled by the first child of the slot node and offset by
            // the world position of the anim icons holder.
            var position = reelPosition * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + animIconsHolder;

            return position;
        }
    }
}
