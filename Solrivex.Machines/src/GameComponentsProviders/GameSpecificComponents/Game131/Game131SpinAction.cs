/*
 * Builds the spin-start sequence for the same game, with a separate path for respin free spins.
 * Build and Spin both test the current response when the sequence is built. While a free-spin
 * series in group freeRespin is not finished and the response carries a RespinPositions group,
 * only the listed cells are accelerated one by one and Build inserts an extra wait. Otherwise each
 * whole reel is accelerated after its start delay. Build adds the optional spin sound, one Spin
 * sequence per reel, and a final check that the engine reports the slot accelerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Actions;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game131SpinAction : SpinAction
    {
        /// <summary>
        /// Kept so CurrentResponse can be read when the sequence is built.
        /// </summary>
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game131SpinAction(ReelsEngine engine, GameStateMachine<ISpinResponse> gameStateMachine, ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds) : base(engine, gameStateMachine, regularSpinConfig, freeSpinConfig, reelSounds, useSounds)
        {
            _gameStateMachine = gameStateMachine;
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();

            if (_useSounds)
            {
                // This is added first, so the spin sound action precedes every reel action.
                actions.Add(new PlaySoundAction(playSpinSound));
            }

            for (var i = 0; i < _engine.InternalConfig.ReelCount; i++)
            {
                actions.Add(Spin(i));
            }

            // This is the same respin test as in Spin; when it holds, EmptyIntervalAction(1000)
            // comes after every reel's cell actions and before the acceleration check.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins                                                                                 
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished"               
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"      
                && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null                         
                && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions")) 
            {
                actions.Add(new EmptyIntervalAction(1000));
            }
            
            // The sequence ends once IsSlotAccelerated is true; the condition action is given a
            // duration of 4000.
            actions.Add(new ConditionIntervalAction(() => _engine.IsSlotAccelerated).WithDuration(4000));

            return new SequenceAction(actions);
        }

        protected override AbstractIntervalAction Spin(int reel)
        {
            var actions = new List<AbstractIntervalAction>();
            
            if (_gameStateMachine.CurrentResponse.IsFreeSpins                                                    
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished"              
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"      
                && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null                         
                && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions")) 
            {
                /* ------------------------------------------------------------------
                 * РАСЧЕТ ПОЗИЦИЙ РЕЛСОВ, НА КОТОРЫХ СРАБОТАЛ ЭФФЕКТ RESPIN В FS
                 * ------------------------------------------------------------------
                 * Мы получаем список соответствующих позиций  (от 0 до reelCount х lineCount). 
                 * Нам нужны sлот-индексы объектов reel/line, чтобы запустить их прокрутку.  
                 * 
                 * - Чтобы получить индекс reel, делим позицию на общее количество reel (переменная reelCount)  и берем ОСТАТОК (modulo).
                 * - Чтобы получить индекс линии, делим позицию на общее количество reel (переменная reelCount). 
                 * 
                 * Например, reelCount:5, lineCount:3. Количество всего элементов массива: 15.
                 * 
                 * pos[14]: Reel: position % reelCount = 14 modulo 5 => 4; Line: position / reelCount = 14 / 5 = 2 (целочисленное деление)
                 * Position считается построчно.
                 */

                //Позиции с эффектом ресбина
                SpecialSymbolGroup specialSymbolGroup =_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions");
                // FirstOrDefault finds a group here because the enclosing condition already
                // matched one of this type; its Positions list may still be null.
                IList<int?> positions = specialSymbolGroup.Positions;
                if (positions != null)
                {
                    foreach (int? positionNullable in positions)
                    {
                        // Widening to long? keeps the modulo and division in long arithmetic
                        // against the long reel count before the casts back to int.
                        long? position = positionNullable;
                        long reelCount = _engine.ReelConfig.ReelCount;  
                        int reelIndex = (int) (position % reelCount);  
                        int lineIndex = (int) (position / reelCount);
                        if (reelIndex == reel)
                        {
                            // Each cell accelerates from rest to 0.8 of SingleEntitySpinSpeed in
                            // this reel's direction over AccelerationDuration; reelIndex and
                            // lineIndex are loop locals, so each lambda keeps its own cell.
                            actions.Add(new FuncIntervalAction(() =>
                                _engine.AccelerateSpinningEntity(
                                    reelIndex, 
                                    lineIndex, 
                                    new Vector2D(0, 0),
                                    new Vector2D(0, SpinConfig.SingleEntitySpinSpeed * 0.8f * SpinConfig.Directions[reel]),
                                    SpinConfig.AccelerationDuration)
                            ));

                        }
                    }
                }

                // A reel with no respin cells still gets a zero-length step, so its sequence is
                // never empty.
                if (!(actions.Count > 0))
                {
                    actions.Add(new EmptyIntervalAction(0));
                }
                
            }
            else
            {
                // The respin path has no start delay; here each reel after the first waits
                // SpinStartDelay before the whole-reel acceleration.
                if (reel > 0)
                {
                    actions.Add(new EmptyIntervalAction(SpinConfig.SpinStartDelay));
                }

                // Спин всех остальных реелов
                actions.Add(new FuncIntervalAction(() => _engine.AccelerateReel(reel, new Vector2D(0, 0),
                            new Vector2D(0, SpinConfig.SpinSpeed * SpinConfig.Directions[reel]),
                            SpinConfig.AccelerationDuration,
                            Array.Empty<string>()
                        )
                    )
                );
            }

            // Spin returns one sequence per reel, and Build appends these in reel order.
            AbstractIntervalAction action = new SequenceIntervalAction(actions);
            return action;
        }
    }
}
