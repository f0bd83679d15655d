/*
 * Jackpot counter for Game103 whose Stop-state update chooses between initial and current jackpot
 * values. During a free-spins round named with hot that has a JackPotWin special group, it shows
 * initial values; otherwise it shows current values. For each jackpot index and each matching
 * animation node, a drop is drawn directly, a rise or first value resets the node and plays anim,
 * and an unchanged value goes through SetJackpotValue. The value is then cached per index and
 * node.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using reelengine.pcl;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using System;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using ReelEngine.GameConfig;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameStateMachine;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103 {
    internal class Game103SpinningPersonalJackpotCounterProvider : SpinningPersonalJackpotCounterProvider {
        /// <summary>
        /// The index list reaches the base as null and is stored here only after the base
        /// constructor has run.
        /// </summary>
        public Game103SpinningPersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration,
            bool loadScene = false, List<int> spinningJackpotIndexes = null, int maxDigitCount = 8, bool isNeedCentering = false) : base(
            container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration, false, null, maxDigitCount, isNeedCentering, false) {
            _spinningJackpotIndexes = spinningJackpotIndexes;
        }

        /// <summary>
        /// Subscribes to Init entry, Stop entry, bet index changes and bonus completion. A bet
        /// change runs the zero-duration update, and bonus completion runs SetInitialJackpot.
        /// </summary>
        protected override void InitializeSubscriptions() {
            _slotSession = Container.GetService<SlotSession>();
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.Init.Entered += OnInitialize;
            _gameStateMachine.Stop.Entered += UpdateJackpotValuesInternal;
            // Without a SlotSession, bet changes do not refresh the counters.
            if (_slotSession != null) {
                _slotSession.BetIndexChanged += (userTriggered) => this.UpdateJackpotValuesZeroDuration();
            }
            var bonusGameProvider = Container.GetService<BonusGameProvider>();
            bonusGameProvider.BonusFinished += SetInitialJackpot;
        }

        public override void UpdateJackpotValuesInternal() {
            List<double> jackpotValues = new List<double>();
            // All four conditions must hold, and short-circuit order means FreeSpinsInfo is read
            // only in free spins. The name test is a case-sensitive substring check.
            if (_gameStateMachine.CurrentResponse.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot") &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "JackPotWin")) {
                jackpotValues = GetResponseInitialJackpotValues();
            }
            else {
                jackpotValues = GetResponseJackpotValues();
            }
            // Each jackpot index i is formatted into the node id, and every node with that id is
            // handled with its own spin action provider at [i][j].
            for (int i = 0; i < jackpotValues.Count; i++) {
                List<Node> jackpotNodes =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, i));
                for (int j = 0; j < jackpotNodes.Count; ++j) {
                    // The animated path runs only for a live node whose cached value is missing or
                    // differs from the new one.
                    if (jackpotNodes[j] != null && jackpotNodes[j].StateMachine != null && (!_currentJackpotValues.ContainsKey(i) || !_currentJackpotValues[i].ContainsKey(j) || _currentJackpotValues[i][j] != jackpotValues[i])) {
                        // A drop, for example from a cached 1500 to 100, resets the node and draws
                        // 100 at once.
                        if (_currentJackpotValues.ContainsKey(i) && _currentJackpotValues[i].ContainsKey(j) && _currentJackpotValues[i][j] > jackpotValues[i]) {
                            _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                            jackpotNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                            _jackPotSpinActionProviders[i][j].SetDrawActive(true);
                            _jackPotSpinActionProviders[i][j].drawNumbers(jackpotValues[i], true);
                        }
                        else {
                            // A rise or a first value resets the node and then sends anim instead
                            // of drawing numbers directly.
                            _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                            jackpotNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                            _jackPotSpinActionProviders[i][j].SetDrawActive(true);
                            jackpotNodes[j].StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }
                    }
                    else {
                        // An unchanged value, or a null node or state machine, goes through
                        // SetJackpotValue. This happens once per node, always with the same index.
                        SetJackpotValue(i, jackpotValues[i]);
                    }
                    // The cache is updated for every node position, including those that took the
                    // SetJackpotValue path.
                    if (!_currentJackpotValues.ContainsKey(i))
                        _currentJackpotValues[i] = new Dictionary<int, double>();
                    _currentJackpotValues[i][j] = jackpotValues[i];
                }
            }
        }
    }
}
