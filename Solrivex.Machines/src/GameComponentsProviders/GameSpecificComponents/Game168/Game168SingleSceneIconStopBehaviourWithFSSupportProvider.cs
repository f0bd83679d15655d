/*
 * Plays stop-behaviour animations on landing icons and feeds a jackpot progress toolbar for a slot
 * game. CreateSubscriptions hooks two reel-engine events. The per-reel event counts symbol 12 in
 * the landed reel and passes the count to the toolbar. The per-position event finds the matching
 * stopped entity for a stop-behaviour icon that can still win and starts its anticipation
 * animation. Running animations are tracked in AnimationCounter, which the Stopping and
 * ImmediatelyStop enter actions wait on. _reelWithStb records reels that already had an animation,
 * so later icons there use the soundless state.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.StickyWild;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Toolbar;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168
{
    public class Game168SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        private readonly IGame168Api _slotApi;
        private readonly IGame168Toolbar _toolbar;
        private readonly Node _tool;
        private readonly IGame168StickyWild _stickyWildComponent;
        
        /// <summary>
        /// These are animation state ids on icon nodes, and the second one is the soundless
        /// variant.
        /// </summary>
        private const string ANTICIPATION_SOUND_STATE = "anticipation";
        private const string ANTICIPATION_SOUNDLESS_STATE = "anticipation2";
        
        private readonly HashSet<int> _reelWithStb = new HashSet<int>();//храним записи барабанов в которых уже показвина STB анимация что бы запускать не звуковую последующих иконок STB

        /// <summary>
        /// Symbol id counted for jackpot progress. Its animation always uses the soundless state.
        /// </summary>
        private const int JAKCPOT_PROGRESS_SYMBOL_ID = 12;
        
        public Game168SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null , bool disableSingleSpinningDuringStb = false): 
            base(container, skipPositions, disableSingleSpinningDuringStb)
        {
            _slotApi = container.GetService<IGame168Api>();
            _toolbar = container.GetService<IGame168Toolbar>();
            _stickyWildComponent = container.GetService<IGame168StickyWild>();
        }
        
        protected override void CreateSubscriptions()
        {
            // Each wrap keeps the previous enter action first. After both wraps the Stopping
            // sequence is: the previous action, then a wait until AnimationCounter is zero, then
            // clearing _reelWithStb.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            );
            
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(() => _reelWithStb.Clear(), true)
            );

            // An immediate stop also waits for running animations but does not clear _reelWithStb.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            );
            
            // The per-position event drives the animations, and the per-reel event drives jackpot
            // progress.
            _reelsEngine.EntityDirectionChanged += ReelDirectionChanged;
            _reelsEngine.ReelDirectionChanged += ReelsEngineOnReelDirectionChanged;
        }
        
        // Jackpot progress increase should happen even when STB should not for the same reel
        //  e.g. STB for slot machine is possible, but symbols mentioned might not have visual feedback to be shown
        private void ReelsEngineOnReelDirectionChanged(int reel)
        {
            // Ignores out-of-range reels and calls made before any response exists.
            if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 || _gameStateMachine.CurrentResponse == null)
            {
                return;
            }
            
            IncreaseJackpotProgress(reel);
        }
        
        private void ReelDirectionChanged(int reel, int line)
        {
            // For an out-of-range position or a missing response, the icons at that position are
            // reset instead of animated.
            if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 ||
                line < 0 || line > _reelsEngine.ReelConfig.LineCount - 1 ||
                _gameStateMachine.CurrentResponse == null)
            {
                ResetEntities(reel, line);
                return;
            }

            var currentConfig = GetAnticipationConfig();

            var position = _reelsEngine.GetPosition(reel, line);
            // Skipped positions get nothing. When _skipPositions is null the expression yields
            // true, so no position is animated.
            if (_skipPositions?.Contains(position) ?? true)
                return;

            var currentSymbolId = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
            // Only icons listed in StopBehaviorIcons that IsWinPossible still allows from this
            // reel are animated.
            var isWinPossible = currentConfig.StopBehaviorIcons.Contains(currentSymbolId) && IsWinPossible(currentSymbolId, reel);

            if (!isWinPossible) return;

            var entity = FindEntity(reel, line);
            if (entity == null) return;

            SetSingleSpinningIndex(entity);
            SetAnticipationAnimation(reel, line, currentSymbolId, entity);
        }

        private Entity FindEntity(int reel, int line)
        {
            // Among the entities stopped at this position, picks the first whose DrawableIndex
            // equals the response symbol there, or null if none does.
            var indexDrawable = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            var entity = _reelsEngine.GetReelStopedEntities(reel, line)
                .FirstOrDefault(e => e.Get<int>(indexDrawable) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
            return entity;
        }

        private void SetAnticipationAnimation(int reel, int line, int currentSymbolId, Entity entity)
        {
            var indexIconNode = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");

            var isJackpotProgress = currentSymbolId == JAKCPOT_PROGRESS_SYMBOL_ID;
            // Symbol 12 always uses the soundless state, and other icons use the sound state
            // unless their node has a soundless state and the reel is already in _reelWithStb.
            // Because of the short-circuit, icons without a soundless state never add their reel,
            // while symbol 12 does. For example, with two such icons on reel 2, the first adds the
            // reel and plays with sound, and the second plays soundless.
            var state = !isJackpotProgress ? ANTICIPATION_SOUND_STATE : ANTICIPATION_SOUNDLESS_STATE;

            // Некоторые STB иконки не имеют звукового эффекта и добавлены другие без звука
            if ((isJackpotProgress || entity.Get<Node>(indexIconNode).StateMachine.FindStateById(ANTICIPATION_SOUNDLESS_STATE) != null)
            // Первая STB иконка является звуковой, последующие - нет
                && !_reelWithStb.Add(reel))
                state = ANTICIPATION_SOUNDLESS_STATE;
    
            _reelsEngine.StartAnimation(entity, state);

            // The handler removes itself from the state's EnterAction.Done, so it runs once: it
            // lowers AnimationCounter and stops the animation. It is declared before assignment so
            // that the lambda can refer to itself.
            Action doneAction = null;
            doneAction = () =>
            {
                AnimationCounter--;
                _reelsEngine.StopAnimation(entity, state);
                
                entity.Get<Node>(indexIconNode).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
            };

            entity.Get<Node>(indexIconNode).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
            AnimationCounter++;
        }

        private void SetSingleSpinningIndex(Entity entity)
        {
            // SingleSpinningIndex is turned off only when the provider was built with
            // disableSingleSpinningDuringStb and the entity carries that component.
            var singleSpinningIndex = _reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex");

            if (_disableSingleSpinningDuringStb && entity.HasComponent<bool>(singleSpinningIndex))
                entity.Set<bool>(singleSpinningIndex, false);
        }
        
        private void ResetEntities(int reel, int line)
        {
            // Starts and then stops the default animation on the stopped entities at this position
            // whose DrawableIndex is 1.
            var entities = _reelsEngine.GetReelStopedEntities(reel, line);
            var drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            foreach (var entity in entities.Where(entity => entity.Get<int>(drawableIndex) == 1))
            {
                _reelsEngine.StartAnimation(entity, "default");
                _reelsEngine.StopAnimation(entity, "default");
            }
        }
        
        private void IncreaseJackpotProgress(int reel)
        {
            // Counts symbol 12 across the rows of the landed reel. The toolbar is called even when
            // the count is zero.
            int count = 0;
            for (int line = 0; line < _reelsEngine.ReelConfig.LineCount; line++)
            {
                var viewSymbol = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                if(viewSymbol != JAKCPOT_PROGRESS_SYMBOL_ID) continue;

                count++;
            }

            _toolbar.IncrementProgress(count, reel);
        }
        
        /// <summary>
        /// Проверка на возможность выигрыша при текущих иконках на поле.
        /// </summary>
        /// <param name="symbolId"> иконка, проверяемая на выигрыш</param>
        /// <param name="reel"> барабан, на котором обнаружен stb </param>
        protected override bool IsWinPossibleByReels(int symbolId, int reel)
        {
            // Counts the symbols linked to symbolId on reels 0 through reel, then compares the
            // remaining need with the most that later stop-behaviour reels can hold. Only reels
            // strictly after this one are counted. For example, minimum 3, two linked symbols
            // seen, and reels 3 and 4 after reel 1 with 3 rows give 1 ≤ 6, so the result is true.
            var currentConfig = GetAnticipationConfig();
            var correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);
            var response = _gameStateMachine.CurrentResponse;
            int countToWin = 0;

            for (int viewReel = 0; viewReel <= reel; viewReel++)
            {
                countToWin += response.ViewReels[viewReel]
                    .Count(viewReelSymbol => correlateLogicSymbols.Contains(viewReelSymbol));
            }

            // symbolId must be in StopBehaviorIcons, and the same index selects both its reels and
            // its minimum.
            var index = currentConfig.StopBehaviorIcons.ToList().IndexOf(symbolId);
            var futureReelSymbolCount = currentConfig.StopBehaviorReels[index].Count(r => r > reel);
            var futurePossibleSymbolCount = _reelsEngine.ReelConfig.LineCount * futureReelSymbolCount;
            
            return currentConfig.MinIconsForStopBehavior[index] - countToWin <= futurePossibleSymbolCount;
        }
    }
}
