/*
 * Tracks the jackpot values configured for each bet amount and returns the list for the session's
 * current bet. The map comes from the "configuredBets" table under the
 * "DividedProgressiveCollector" entry. On the Init and RegularSpins states and on the session's
 * NewBetAvailable event, the table is read from the session's machine info. On the free-spins,
 * bonus and scatter states, it is read from the current spin response instead. Each refresh takes
 * the new table and keeps any bet keys from the previous one that the new table lacks.
 */
namespace Solrivex.Machines.Slots.GameComponents {
    using System.Collections.Generic;
    using System.Linq;

    using Common;

    using GameComponentsProviders.ReelNetApi;

    using Pulse;

    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    public class JackpotConfiguredBetsController : ResponseConverterProvider {
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly SlotSession _slotSession;
        private readonly ServiceContainer _container;
        private Dictionary<double, List<double>> _bets;

        public Dictionary<double, List<double>> Bets => _bets;

        public List<double> CurrentJackpots {
            get {
                if (_bets != null) {
                    // An exact bet match comes first; otherwise a bet above the last key gets the
                    // last entry, and any other bet gets the first. Example: with keys 1 and 5 in
                    // that order, bet 10 gives the list for 5 and bet 3 gives the list for 1.
                    // First and Last follow the dictionary's enumeration order, not the size of
                    // the key.
                    if (_bets.ContainsKey(_slotSession.CurrentBet.Bet)) {
                        return _bets[_slotSession.CurrentBet.Bet];
                    } else if (_slotSession.CurrentBet.Bet > _bets.Last().Key) {
                        return _bets.Last().Value;
                    } else {
                        return _bets.First().Value;
                    }
                } else {
                    // Stays null until a refresh has found a configured-bets table.
                    return null;
                }
            }
        }
        
        public JackpotConfiguredBetsController(ServiceContainer container) : base(container) {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine.Init.Entered += SaveNewBets;
            _gameStateMachine.RegularSpins.Entered += SaveNewBets;
            _gameStateMachine.BeginFreeSpins.Entered += SaveNewBetsOnFreeSpins;
            _gameStateMachine.BeginBonus.Entered += SaveNewBetsOnFreeSpins;
            _gameStateMachine.BeginScatter.Entered += SaveNewBetsOnFreeSpins;
            _gameStateMachine.EndScatter.Entered += SaveNewBetsOnFreeSpins;
            _slotSession.NewBetAvailable += OnNewBetsAvailable;
        }

        private void OnNewBetsAvailable(List<InternalBet> obj) {
            SaveNewBets();
        }

        private void SaveNewBets() {
            if (_slotSession.MachinesInfo.ConfiguredBets != null &&
                _slotSession.MachinesInfo.ConfiguredBets.ContainsKey("DividedProgressiveCollector") &&
                _slotSession.MachinesInfo.ConfiguredBets["DividedProgressiveCollector"].ContainsKey("configuredBets")) {
                // Merge: keys in the new table win, and keys found only in the old one are added
                // to it, so a bet entry is never dropped once it has been seen.
                var oldBets = _bets;
                _bets = _slotSession.MachinesInfo.ConfiguredBets["DividedProgressiveCollector"]["configuredBets"];
                if (oldBets != null) {
                    foreach (var item in oldBets) {
                        if (!_bets.ContainsKey(item.Key)) {
                            _bets.Add(item.Key, item.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does the same refresh as SaveNewBets, but reads the table from the state machine's
        /// current response instead of the session.
        /// </summary>
        private void SaveNewBetsOnFreeSpins() {
            if (_gameStateMachine.CurrentResponse.ConfiguredBets != null &&
                _gameStateMachine.CurrentResponse.ConfiguredBets.ContainsKey("DividedProgressiveCollector") &&
                _gameStateMachine.CurrentResponse.ConfiguredBets["DividedProgressiveCollector"].ContainsKey("configuredBets")) {
                var oldBets = _bets;
                _bets = _gameStateMachine.CurrentResponse.ConfiguredBets["DividedProgressiveCollector"]["configuredBets"];
                if (oldBets != null) {
                    foreach (var item in oldBets) {
                        if (!_bets.ContainsKey(item.Key)) {
                            _bets.Add(item.Key, item.Value);
                        }
                    }
                }
            }
        }
    }
}
