/*
 * Plays stop-time anticipation animations on special icons of a 5×3 reel grid. CreateSubscriptions
 * hooks the reels engine's direction-change event. For each reported reel/line, the handler skips
 * positions that were held, frozen or covered by a shape in the previous free-spin response. It
 * then asks IsScaterWinPossible or IsLLWinPossible whether the icon qualifies, and if so animates
 * the icon's entity. AnimationCounter is shared between these animations and the Stopping and
 * ImmediatelyStop entry sequences, which gain a condition step on it being zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game115SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected IAnticipationConfig _anticipationConfig;

        private IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// Counts started stop animations whose done handler has not yet run.
        /// </summary>
        public int AnimationCounter = 0;
        
        /// <summary>
        /// Services are resolved before CreateSubscriptions because its lambdas read these fields.
        /// The 'as' cast leaves _reelsEngine null when the game engine is another type.
        /// </summary>
        public Game115SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _iconResourceProvider = Container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            
            CreateSubscriptions();
        }

        /// <summary>
        /// Reads the current response's view reels. IsLLWinPossible and the direction handler use
        /// this override point, while IsScaterWinPossible reads ViewReels directly.
        /// </summary>
        protected virtual int GetSymbolId(int reel, int line)
        {
            return _gameStateMachine.CurrentResponse.ViewReels[reel][line];
        }
        protected void CreateSubscriptions()
        {
            // Holds the reels that already had a stop animation in this spin.
            List<int> reelWithStb = new List<int>();
            var drawIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            // The condition step runs after the existing entry actions, tying these states to
            // AnimationCounter.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));
            // This wrap is added after the condition wrap, so the reel list is cleared only after
            // the condition step.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, 
                new FuncIntervalAction(() => reelWithStb.Clear(),true));
            
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                if (reel < 0 || reel > 4 || line < 0 || line >= 3 || _gameStateMachine.CurrentResponse == null) return;
                var position = _reelsEngine.GetPosition(reel, line);
                var symbolId = GetSymbolId(reel, line);
                var isScatter = symbolId == 1;
                var frozenPositions =
                    _gameStateMachine.PreviousResponse?.SpecialSymbolGroups?.FirstOrDefault(arg =>
                        arg.Type == "FrozenPositions");
                var holdPositions =
                    _gameStateMachine.PreviousResponse?.SpecialSymbolGroups?.FirstOrDefault(arg =>
                        arg.Type == "HoldedPositions");
                var shapeGroups = _gameStateMachine.PreviousResponse?.SpecialSymbolGroups?.Where(arg =>
                        arg.Type == "ShapeGroup")
                    ?.ToList();
                // In free spins past the 'started' event, positions keep their icon and are
                // skipped in three cases: held positions of non-scatters; in freeRespin rounds
                // also not on 'added', frozen positions; and, under the same freeRespin condition,
                // positions under a shape.
                if (((_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "added" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && frozenPositions?.Positions != null && frozenPositions.Positions.Contains(position))) ||
                    ((_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && !isScatter && holdPositions?.Positions != null && holdPositions.Positions.Contains(position))) ||
                    (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                     _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "added" &&
                     _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                     shapeGroups != null && IsPositionIsUnderShape(shapeGroups, position))) return;
                
                // Symbol 1 goes to the scatter check and symbols 12–15 to the other check. The
                // Contains test guarantees the IndexOf lookup inside both checks finds the symbol.
                if(_anticipationConfig.StopBehaviorIcons.Contains(symbolId) &&
                   ((symbolId == 1 && IsScaterWinPossible(symbolId, reel)) || (symbolId == 12 || symbolId == 13 || symbolId == 14 || symbolId == 15) && IsLLWinPossible(symbolId, reel)))
                {
                    var entitiesByFinalPosition = _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position);
                    // For the scatter, only the entity whose DrawableIndex is 1 is used; other
                    // symbols take the first entity at that final position.
                    var entity = isScatter ? entitiesByFinalPosition.FirstOrDefault(arg => arg != null && arg.Get<int>(drawIndex) == 1) :
                        entitiesByFinalPosition.FirstOrDefault();
                    if (entity == null) return;
                    if(_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin") entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    string state = "anticipation";
                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel)) state = "anticipation2";
                        else reelWithStb.Add(reel);
                    }
                    else
                        reelWithStb.Add(reel);
                    _reelsEngine.StartAnimation(entity, state);
                
                    // This one-shot handler is declared null first so the lambda can unsubscribe
                    // itself after lowering the counter and stopping the animation.
                    Action doneAction = null;
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        _reelsEngine.StopAnimation(entity, state);
                        entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                    };
                    entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                        .StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                    // The counter is raised only after the handler that lowers it is attached.
                    AnimationCounter++;
                }
            };
            
        }
        
        /// <summary>
        /// The result is false in freeRespin rounds. Otherwise the current reel's column must be
        /// entirely this symbol. When at most one configured reel is at or after this reel, some
        /// earlier column must also be entirely the symbol. Example: reel 3, configured reels
        /// {2,4}: only reel 4 counts, so reels 0–2 need a full column.
        /// </summary>
        protected bool IsScaterWinPossible(int symbolId, int reel)
        {
            var response = _gameStateMachine.CurrentResponse;
            int symbolCount = 0;
            // StopBehaviorReels holds one reel list per StopBehaviorIcons entry, matched by index.
            var _neededReels = _anticipationConfig.StopBehaviorReels[
                _anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            
            for (var i = 0; i < reel; i++)
            {
                if (response.ViewReels[i].Contains(symbolId))
                {
                    symbolCount++;
                }
            }

            bool isFreeSpinShape = _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin";
            
            if(isFreeSpinShape)return false;
            
            bool prefixNoWinPossible = _gameStateMachine.CurrentResponse.ViewReels.Take(reel).Any(arg => arg.All((i => i == symbolId)));
            bool suffixNoWinPossible = _gameStateMachine.CurrentResponse.ViewReels[reel].All(i => i == symbolId);
            int reelsAvailable = _neededReels.Count(r => r >= reel);
            
            if (((reelsAvailable <= 1 && prefixNoWinPossible && suffixNoWinPossible) ||
                (reelsAvailable > 1 && suffixNoWinPossible))) return true;
            return false;
        }

        /// <summary>
        /// The result is true at once for symbol 14, or in a freeRespin round not on 'added' whose
        /// group UsedCount is nonzero. Otherwise symbols 12–15 are counted and compared with the
        /// reels left.
        /// </summary>
        protected bool IsLLWinPossible(int symbolId, int reel)
        {
            if ((_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup != null &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "added"))
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount != 0) return true;
            if (symbolId == 14) return true;
            // After the increment, the loop includes this reel and reelsAvailable counts only
            // configured reels after it.
            reel++;
            var response = _gameStateMachine.CurrentResponse;
            int symbolCount = 0;
            for (var i = 0; i < reel; i++)
            {
                for (var j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    if (!(GetSymbolId(i, j) != 15 && GetSymbolId(i, j) != 14 && GetSymbolId(i, j) != 13) || GetSymbolId(i, j) == 12)
                    {
                        symbolCount++;
                    }
                }
            }
            // Positions in the current HoldedPositions group that were also in the previous
            // response's group each add one.
            var frozenPositions = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.
                FirstOrDefault(arg =>arg.Type == "HoldedPositions");
            var holdPositions = _gameStateMachine.PreviousResponse?.SpecialSymbolGroups?.
                FirstOrDefault(arg =>arg.Type == "HoldedPositions");
            if (frozenPositions?.Positions != null && holdPositions?.Positions != null)
            {
                foreach (var position in frozenPositions.Positions)
                {
                    if (holdPositions.Positions.Contains(position)) symbolCount++;
                }
            }

            var _neededReels = _anticipationConfig.StopBehaviorReels[
                _anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            int reelsAvailable = _neededReels.Count(r => r >= reel);
            // Example: reel 1 becomes 2, 3 symbols counted, configured reels {2,3,4}: 6−3=3 is not
            // above 3×3, so the result is true; with 0 symbols and configured reels {4}, 6>3 gives
            // false.
            if (6 - symbolCount > reelsAvailable * 3) return false;
            return true;
        }
        /// <summary>
        /// Groups without a subtype or positions are skipped. Each remaining group needs at least
        /// two position entries, and null entries become 0. The subtype's 'x' becomes '_' (e.g.
        /// '2x3' gives '2_3') before the overlapped positions are looked up.
        /// </summary>
        private bool IsPositionIsUnderShape(List<SpecialSymbolGroup> shapeGroups, int currentPossition)
        {
            if (shapeGroups == null) return false;
            foreach (var shapeGroup in shapeGroups)
            {
                if (shapeGroup == null || shapeGroup.SubType == null || shapeGroup.Positions == null) continue;
                var subType = shapeGroup.SubType.Replace("x", "_");
                var shapePosition1 = shapeGroup.Positions[0] ?? 0;
                var shapePosition2 = shapeGroup.Positions[1] ?? 0;
                var positions = Game115LockAndLinkShapeProvider.GetShapeOverlappedPositions(_reelsEngine, shapePosition1, shapePosition2, subType);
                if (positions.Contains(currentPossition))
                {
                    return true;
                }
                
            }

            return false;
        }
    }
}
