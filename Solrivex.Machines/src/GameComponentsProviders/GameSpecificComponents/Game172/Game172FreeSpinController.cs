/*
 * Drives the free-spin progress panel and the watermark collection for this game by chaining lazy
 * actions onto the enter actions of game state machine states. On free-spin entry or recovery it
 * switches the background to "fs" and sets each progress node from the amounts the server reports.
 * On Stop it flies each watermark icon to its holder, steps that symbol's node up one fill level
 * per icon, and turns matching icons into wilds when a symbol reaches its goal. _previousProgress
 * holds what the panel currently shows; returning to regular spins or the end popup resets it to
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using static Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172.Game172IconsInfo;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
    internal class Game172FreeSpinController : FlyActionHelper
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        
        private readonly Node _backgroundNode;

        private readonly Dictionary<int, Node> _progressNodes;
        
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private Dictionary<int, int> _previousProgress;

        public Game172FreeSpinController(ServiceContainer container) : base(container)
        {
            // The engine must be a MultiSceneReelsEngineV2 and the icon provider an
            // IMultiSceneIconResourceProvider, since `as` yields null otherwise and later engine
            // calls depend on them.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            
            _backgroundNode = GetBackgroundNode(container);
            _progressNodes = GetProgressNodes(container);

            // Seeding from the current response means the first Stop after construction steps up
            // from amounts already reached rather than from zero.
            _previousProgress = GetProgress(_gameStateMachine.CurrentResponse);
            
            CreateSubscriptions();
        }
        
        private void CreateSubscriptions()
        {
            // SwapInnerIcons is placed before the existing enter action, so the view reels are
            // rewritten before anything else in that state reads them; every other hook below is
            // appended after the existing action.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                new LazyAction(SwapInnerIcons),
                _gameStateMachine.WaitAccelerationComplete.EnterAction);
            
            // The background switch and the panel init run only after the base free-spins enter
            // action has finished.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpins.EnterAction,
                new LazyAction(SwitchToFreespin),
                new LazyAction(InitProgressPanel));
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(SwitchToFreespin),
                new LazyAction(InitProgressPanel));
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(UpdateProgressPanel));
            
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(
                _gameStateMachine.RegularSpins.EnterAction,
                new LazyAction(DisableProgressPanel));
            
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new LazyAction(DisableProgressPanel));
        }

        private AbstractAction SwitchToFreespin()
        {
            _backgroundNode.StateMachine.SwitchToState("fs");
            return new EmptyIntervalAction(0);
        }

        private AbstractAction DisableProgressPanel()
        {
            _backgroundNode.StateMachine.SwitchToState("default");
            foreach (var node in _progressNodes)
            {
                node.Value.StateMachine.SwitchToState("default");
            }

            // Zeroing here means the next free-spins session starts stepping from zero unless
            // InitProgressPanel or a restore sets nodes otherwise.
            _previousProgress = GetEmptyProgress();
            return new EmptyIntervalAction(0);
        }

        private AbstractAction InitProgressPanel()
        {
            var response = _gameStateMachine.CurrentResponse;
            // The pattern also rejects a null response, so outside free spins the panel is left
            // untouched.
            if (response is not { IsFreeSpins: true })
                return new EmptyIntervalAction(0);
            var progress = GetProgress(response);
            // A WildRestore group takes precedence: only the node for the restored symbol is set
            // to "win" and the other nodes keep their current states. CollectCount is read as a
            // wild id and folded to its base, e.g. 21 maps to 3, which is node icon_item_1.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.Any(x => x.Type == "WildRestore") == true)
            {
                var wild = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    .FirstOrDefault(x => x.Type == "WildRestore")!;
                _progressNodes[WildMap[wild.CollectCount.GetValueOrDefault()]].StateMachine.SwitchToState("win");
            }
            else
            {
                foreach (var symbol in progress.Keys)
                {
                    var val = progress[symbol];
                    var max = MaxProgress[symbol];

                    // Symbols with no progress keep their current node state.
                    if (val < 1)
                        continue;
                
                    // Worked example for symbol 5 with goal 4: value 1 gives fill_1, 2 gives
                    // fill_2, 3 gives pre_fill, 4 gives win. The two checks below cannot both
                    // hold, so their order does not matter.
                    string stateName = $"fill_{val}";
                    if (val == max)
                        stateName = "win";
                    if (val + 1 == max)
                        stateName = "pre_fill";
                
                    _progressNodes[symbol].StateMachine.SwitchToState(stateName);
                }
            }

            return new EmptyIntervalAction(0);
        }
        
        private AbstractAction UpdateProgressPanel()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response is not { IsFreeSpins: true })
                return new EmptyIntervalAction(0);
            // CollectWatermarks also writes into _previousProgress while it builds the animations;
            // the assignment below then replaces it with the server amounts, so the panel state
            // matches the response even if some symbols had no watermark icon.
            var progress = GetProgress(response);

            var root = CollectWatermarks(response, progress);
            
            _previousProgress = progress;
            return new SequenceAction(root);
        }
        
        private AbstractAction CollectWatermarks(ISpinResponse response, Dictionary<int, int> currentProgress)
        {
            // Without a Watermark group nothing is collected and nothing is upgraded on this spin.
            var group = response.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Watermark");
            
            if (group == null) return new EmptyIntervalAction(0);
            
            var component = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            
            var collectAnimations = new List<AbstractAction>();
            // offset counts collected icons across all positions, so the Nth icon waits 500 * N
            // before its flight starts, staggering flights that otherwise run in parallel.
            int offset = 0;
            foreach (var position in group.Positions!)
            {
                var seq = new List<AbstractAction>();
                var reel = _reelsEngine.GetReelByPosition(position.GetValueOrDefault());
                var line = _reelsEngine.GetLineByPosition(position.GetValueOrDefault());
                var entities = _reelsEngine.GetAnimationEntities(reel, line);
                foreach (var entity in entities)
                {
                    // Wild variants are folded onto their base symbol; plain ids map to
                    // themselves, so the panel, progress and holder lookups below need a base id
                    // from 3 to 11.
                    var sourceId = response.ViewReels[reel][line];
                    if (!WildMap.TryGetValue(sourceId, out var baseId))
                    {
                        baseId = sourceId;
                    }

                    var progressNode = _progressNodes[baseId];
                    var amount = currentProgress[baseId];
                    var oldAmount = _previousProgress[baseId];
                    var max = MaxProgress[baseId];

                    // Each collected icon moves the symbol up one level, capped at the server
                    // amount. Writing it back lets a second icon of the same symbol continue from
                    // there. Example: previous 1, amount 3, goal 3, two icons of symbol 4 give
                    // fill_2, then win followed by UpgradeIcons.
                    var nextState = oldAmount + 1;
                    if (nextState > amount)
                        nextState = amount;
                    
                    _previousProgress[baseId] = nextState;
                    
                    // Unlike InitProgressPanel, the level just below the goal shows fill_N here,
                    // not pre_fill.
                    var stateName = $"fill_{nextState}";
                    if (nextState == max)
                        stateName = "win";
                    
                    var iconsNode = entity.Get<Node>(component);
                    // The holder id uses the same offset as GetProgressNodes, so base 3 flies to
                    // icon_item_holder_1. No text is written to the flying scene, because
                    // showValueOnScene is false.
                    var animation = this.CollectFromIconToMachineHolderWithStartOffsetForScale(position.GetValueOrDefault(),
                        _container.GetService<ISlotGame>().GameNode.FindById("icon_item_holder_" + (baseId - 2)).TransformModel.Position, Vector2D.Zero,
                        0, false, textField: null);
                    
                    seq.Add(new EmptyIntervalAction(500 * offset));
                    // The flight and the icon's watermark_off state run together. The scene
                    // cleanup then runs, and only after that does the panel node change state, so
                    // the fill appears once the icon arrives.
                    seq.Add(new ParallelAction(animation.Item1, iconsNode.SwitchStateAndWait("watermark_off")));
                    seq.Add(animation.Item2);
                    seq.Add(progressNode.SwitchStateAndWait(stateName));
                    if (nextState == max)
                        seq.Add(UpgradeIcons(response, baseId));
                    offset++;
                }
                collectAnimations.Add(new SequenceAction(seq));
            }

            if (collectAnimations.Count == 0) return new EmptyIntervalAction(0);
            return new ParallelAction(collectAnimations);
        }

        private AbstractAction UpgradeIcons(ISpinResponse response, int symbolBaseId)
        {
            // Only positions in the Upgraded group are candidates, and of these only the ones
            // whose base symbol equals the symbol that just reached its goal.
            var group = response.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Upgraded");
            
            if (group?.Positions == null) return new EmptyIntervalAction(0);
            
            var component = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            
            var collectAnimations = new List<AbstractAction>();
            foreach (var position in group.Positions!)
            {
                var reel = _reelsEngine.GetReelByPosition(position.GetValueOrDefault());
                var line = _reelsEngine.GetLineByPosition(position.GetValueOrDefault());
                var entities = _reelsEngine.GetAnimationEntities(reel, line);
                foreach (var oldEntity in entities)
                {
                    var sourceId = response.ViewReels[reel][line];
                    if (!WildMap.TryGetValue(sourceId, out var baseId))
                    {
                        baseId = sourceId;
                    }

                    if (baseId != symbolBaseId)
                        continue;

                    // ToWildMap turns the base into its wild id from the first wild range, e.g.
                    // base 3 becomes 12.
                    var wildId = ToWildMap[baseId];
                        
                    var iconsNode = oldEntity.Get<Node>(component);
                    // The transform state is built now, but the switch happens only when the
                    // sequence runs. The entity's id is replaced after the wait, so the icon keeps
                    // its old look until the animation ends.
                    var switchStateAndWait = iconsNode.SwitchStateAndWait("transform");

                    var funcAction = new FuncIntervalAction(() =>
                    {
                        Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, oldEntity, wildId);
                        Game141HelperComponent.AddIconToEntity(_reelsEngine, _iconResourceProvider, oldEntity);
                    });
                    // The sound is stopped before it is played so it restarts for each upgraded
                    // icon, and it is stopped again once the swap is done. All upgraded positions
                    // animate in parallel.
                    collectAnimations.Add(new SequenceAction(
                        new StopSoundByNameAction(this._container, "transform"),
                        new PlaySoundActionByName(this._container, "transform"),
                        switchStateAndWait,
                        funcAction,
                        new StopSoundByNameAction(this._container, "transform")));
                }
            }

            if (collectAnimations.Count == 0) return new EmptyIntervalAction(0);
            return new ParallelAction(collectAnimations);
        }
        
        private AbstractAction SwapInnerIcons()
        {
            var response = _gameStateMachine.CurrentResponse;
            // The swap runs only for error-free free-spin responses that have view reels.
            if (response == null || response.ErrorLevel != ErrorLevel.None ||
                !_gameStateMachine.CurrentResponse.IsFreeSpins ||
                response.ViewReels == null) return new EmptyIntervalAction(0);

            for (var i = 0; i < response.ViewReels.Count; i++)
            {
                var reel = response.ViewReels[i];
                for (var j = 0; j < reel.Count; j++)
                {
                    var sourid = reel[j];
                    if(!InnerWildMap.TryGetValue(sourid, out var targId))
                        continue;
                    // The response's view reels are changed in place, so every later reader of
                    // this response sees ids 21–29 as their base symbols 3–11; ids 12–20 are left
                    // as they are.
                    reel[j] = targId;
                }
            }

            return new EmptyIntervalAction(0);
        }

        private Dictionary<int, int> GetProgress(ISpinResponse response)
        {
            var res = GetEmptyProgress();
            // In the WaterMarkAmounts group, Positions hold symbol ids and PreviousPositions at
            // the same index hold how many are still missing. The two lists are read in parallel.
            var group = response.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "WaterMarkAmounts");
            
            if (group == null || group.Positions.Count == 0)
                return res;

            for (var i = 0; i < group.Positions.Count; i++)
            {
                // A null symbol id becomes -1 and is skipped. A null remaining count becomes 0,
                // which yields full progress.
                var pos = group.Positions[i] ?? -1;
                var val = group.PreviousPositions[i] ?? default(int);
                
                if (pos < 0)
                    continue;

                if (!WildMap.TryGetValue(pos, out var baseIcon))
                {
                    baseIcon = pos;
                }

                // Progress is the goal minus the remaining count, e.g. symbol 8 with 2 remaining
                // gives 5 - 2 = 3. Symbols not listed stay at 0.
                res[baseIcon] = MaxProgress[baseIcon] - val;
            }

            return res;
        }

        private Dictionary<int, int> GetEmptyProgress()
        {
            // Every base id 3–11 gets a zero entry, so index lookups by base id never miss.
            var res = new Dictionary<int, int>();
            foreach (var icon in BaseIcons)
            {
                res.Add(icon, 0);
            }
            return res;
        }

                /// <summary>
                /// Returns a pair: the flight, and a cleanup that the caller must run after it. The
                /// start position is computed when this method is called, not when the flight runs.
                /// </summary>
                public Tuple<AbstractAction, AbstractAction> CollectFromIconToMachineHolderWithStartOffsetForScale(
            int pos, 
            Vector2D destinationHolderPos, 
            Vector2D startOffset, 
            double value, 
            bool showValueOnScene = true, 
            bool isMultiplier = false,
            string featureSceneName = "feature.scene", 
            int drawOrder = 100000,
            string? textField = "icon_txt",
            string? featureFlyState = "anim",
            string? valueString = null,
            bool loadFromAdditional = true,
            bool isNeedToSwapNodeDrawOrder = true,
            BaseNode? parent = null,
            int duration = default)
        {
            var flyAnimationSeq = new List<AbstractAction>(); 
           var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional, drawOrder);

            var position = this.GetStartMovingScenePositionWithoutScale(pos, startOffset);
            var secondPosition = destinationHolderPos;

            // This runs when the flight starts. It optionally writes a value (an explicit string
            // first, then an integer multiplier, then a coin format), places the scene at the
            // start position under the parent of machineNode, and starts the fly state.
            flyAnimationSeq.Add(new FuncIntervalAction(() =>
            {
                if (showValueOnScene)
                {
                    if (!string.IsNullOrWhiteSpace(valueString))
                    {
                        Game140HelperComponent.UpdateTextOnIcon(prizeScene, valueString, textField);
                    }
                    else if (isMultiplier)
                    {
                        Game140HelperComponent.UpdateTextOnIcon(prizeScene, ((int)value).ToString(), textField);
                    }
                    else
                    {
                        Game140HelperComponent.UpdateTextOnIcon(prizeScene,
                            Game140HelperComponent.FormatCoinsOnIcon(value), textField);
                    }
                }

                _slotNode.FindById("machineNode").Parent.AddChild(prizeScene);

                prizeScene.Visible = true;
                prizeScene.TransformModel.Position = position;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState));
            }));

            // A duration of 0 falls back to the duration of the fly state's enter action, and to 0
            // when that state has no interval enter action.
            flyAnimationSeq.Add(FlyAnimation(prizeScene, position, secondPosition, duration == 0 ? (prizeScene.StateMachine.FindStateById(featureFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0 : duration));

            var destroyAnimationSeq = new List<AbstractAction>();

            destroyAnimationSeq.Add(RemoveCreatedSceneFromSlotAction(prizeScene));
            destroyAnimationSeq.Add(new FuncIntervalAction(() =>
            {
                _slotNode.RemoveChild(prizeScene, ComponentRemoveMode.Remove);
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                prizeScene.TransformModel.Scale = new Vector2D(1, 1);
                prizeScene.Visible = false;
                prizeScene.Dispose();
            }));
            destroyAnimationSeq.Add(new FuncIntervalAction(() =>
            {
                prizeScene.DrawOrder = drawOrder;
            }));

            return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(flyAnimationSeq), new SequenceAction(destroyAnimationSeq));
        }

        public Vector2D GetStartMovingScenePositionWithoutScale(int positionOnReels, Vector2D offset)
        {
            var reelIndex = positionOnReels % (int)_reelsEngine.ReelConfig.ReelCount;

            var stopLine = positionOnReels / (int)_reelsEngine.ReelConfig.ReelCount;

            var posIndex = _reelsEngine.EntityEngine.GetComponentIndex("Position");
            
            var firstEntity = _reelsEngine.GetReelStopedEntities(reelIndex, stopLine, true).FirstOrDefault();

            // Zero is returned when nothing is stopped at that cell, so the flight starts from the
            // origin.
            if (firstEntity == null)
                return Vector2D.Zero;

            var pos = firstEntity.Get<Vector2D>(posIndex) + offset;
            var totalWorldPos = _resourcesProvider.AnimIconsHolder.TransformModel.WorldPosition;
            var currScale = _resourcesProvider.SlotNode.Children[0].TransformModel.Scale;
            
            // The holder's world position is divided by the scale of the slot node's first child,
            // e.g. world (200, 100) at scale (0.5, 0.5) adds (400, 200).
            var totalBottomScale = new Vector2D(totalWorldPos.X / currScale.X, totalWorldPos.Y / currScale.Y);
            
            return pos + totalBottomScale;
        }
    }
}
