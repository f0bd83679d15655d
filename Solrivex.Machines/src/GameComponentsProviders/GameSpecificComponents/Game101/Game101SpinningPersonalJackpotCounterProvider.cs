/*
 * Jackpot counter for Game101 that resets one jackpot to its initial value after a bonus round.
 * When a bonus finishes, the paytable entry of type SW_Result selects a jackpot index. Indexes 0
 * and 1 are left alone. For any other index, each matching animation node is reset and redrawn
 * with the initial value, and the in-place JackPotValues entry of the current response, or of the
 * previous one, is overwritten with its initial value.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using reelengine.pcl;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponents;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using ReelEngine.GameConfig;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101 {
    internal class Game101SpinningPersonalJackpotCounterProvider : SpinningPersonalJackpotCounterProvider {
        /// <summary>
        /// The base constructor receives a null index list and false for the last flag. The list
        /// given here is stored in _spinningJackpotIndexes only after the base constructor has run.
        /// </summary>
        public Game101SpinningPersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration,
            bool loadScene = false, List<int> spinningJackpotIndexes = null, int maxDigitCount = 8, bool isNeedCentering = false) : base(
            container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration, false, null, maxDigitCount, isNeedCentering, false) {
            _spinningJackpotIndexes = spinningJackpotIndexes;
        }
        
        /// <summary>
        /// A null argument does nothing, so only real bonus completions reset a counter.
        /// </summary>
        protected override void SetInitialJackpot(BonusFinishedArgs bonusFinishedArgs) {
            if (bonusFinishedArgs != null) {
                List<double> jackpotValues = this.GetResponseInitialJackpotValues();
                int jackpotTypeIndex = 0;
                // The index is the SW_Result value minus one; for example, a value of 4 gives
                // index 3. With no paytable or no SW_Result entry, the index stays 0 and the
                // method returns at the next check.
                if (bonusFinishedArgs.Response.currentRound.paytable != null && bonusFinishedArgs.Response.currentRound.paytable.Any(p=>p.type == "SW_Result"))
                    jackpotTypeIndex = bonusFinishedArgs.Response.currentRound.paytable.FirstOrDefault(p => p.type == "SW_Result").value - 1; 
                    //search jackpot index here. So not null or major.
                if (jackpotTypeIndex == 0 || jackpotTypeIndex == 1) return;
                // The node id format has the jackpot index filled into its {0} placeholder, and
                // every node carrying that id is updated. The list position j also selects the
                // spin action provider, so both collections must line up.
                List<Node> jackpotNodes =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotTypeIndex));
                for (int j = 0; j < jackpotNodes.Count; ++j) {
                    if (jackpotNodes[j] != null && jackpotNodes[j].StateMachine != null) {
                        // Drawing is switched off while the node is sent to default, then switched
                        // back on before the initial value is drawn.
                        this._jackPotSpinActionProviders[jackpotTypeIndex][j].SetDrawActive(false);
                        jackpotNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                        this._jackPotSpinActionProviders[jackpotTypeIndex][j].SetDrawActive(true);
                        this._jackPotSpinActionProviders[jackpotTypeIndex][j].drawNumbers(jackpotValues[jackpotTypeIndex], true);

                        // The reset writes into the response object itself, so later reads of
                        // JackPotValues from that response see the initial value. If neither
                        // response carries the group, nothing is overwritten. The same write
                        // repeats for every node j.
                        if (_gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalJackpotsSpecGroup == null) { // if there's no jackPotValues at the current round then we need to take them from the previous round
                            if (_gameStateMachine.PreviousResponse.AdditionalData is ReelEngine.NetAPI.InternalJackpotsSpecGroup)
                                (_gameStateMachine.PreviousResponse.AdditionalData as ReelEngine.NetAPI.InternalJackpotsSpecGroup).JackPotValues[jackpotTypeIndex] = (_gameStateMachine.PreviousResponse.AdditionalData as ReelEngine.NetAPI.InternalJackpotsSpecGroup).JackPotInitialValues[jackpotTypeIndex];
                        } else
                            (_gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalJackpotsSpecGroup).JackPotValues[jackpotTypeIndex] = (_gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalJackpotsSpecGroup).JackPotInitialValues[jackpotTypeIndex];
                        // The cached per-node value is updated only when the list holds an entry
                        // for this index.
                        if (jackpotValues != null && jackpotValues.Count > jackpotTypeIndex) {
                            this._currentJackpotValues[jackpotTypeIndex][j] = jackpotValues[jackpotTypeIndex];
                        }
                    }
                }
            }
        }
    }
}
