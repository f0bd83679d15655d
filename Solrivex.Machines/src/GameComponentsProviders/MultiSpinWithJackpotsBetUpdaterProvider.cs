/*
 * Keeps a slot's bet list, default bet, extreme bet info and configured bets. It takes them from
 * the current spin response when that response already has them, and otherwise requests the
 * start-game machine info. UpdateBets reloads only when the player's level has risen past the last
 * loaded level, while UpdateBetsWithoutLevelUp reloads on every call. Both raise BetsUpdated on
 * success and then refresh the configured bets. Failures are logged to analytics rather than
 * thrown, so the previous values stay in place.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class MultiSpinWithJackpotsBetUpdaterProvider : IBetUpdaterProvider
    {
        private IAnalyticsService _analyticsService;
        private IUserInfoHolder _userInfoHolder;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private IResponseProvider<ISlotMachineInfo> _startGameResponseProvider;

        public List<InternalBet> Bets { get; private set; }
        public Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; private set; }
        public XtremeBetInfo XtremeBetInfo { get; private set; }
        public double? DefaultBet { get; private set; }

        /// <summary>
        /// Starts with an empty handler, so invoking it without subscribers does nothing.
        /// </summary>
        public event Action BetsUpdated = () => { };
        /// <summary>
        /// Starts at -1, so any level of 0 or more passes the first check in UpdateBets.
        /// </summary>
        private int _previousLevel = -1;

        public MultiSpinWithJackpotsBetUpdaterProvider(ServiceContainer container, IGameParams slotParams)
        {
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            _analyticsService = container.GetService<IAnalyticsService>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _startGameResponseProvider = container.GetService<IResponseProvider<ISlotMachineInfo>>();
        }

        public async Task UpdateBets()
        {
            // Returns without fetching when the level has not risen: with 5 loaded and a current
            // level of 5 it stops, and at level 6 it proceeds.
            if (_previousLevel >= _userInfoHolder.User.Level)
            {
                return;
            }

            // Recorded before the fetch and restored if the fetch throws, so a later UpdateBets
            // call retries the same level.
            int lastLoadedLevel = _previousLevel;
            _previousLevel = _userInfoHolder.User.Level;
            try
            {
                // An empty Bets list in the current response triggers a fresh start-game request.
                // XtremeBetInfo is always read from the current response, whichever branch ran.
                if (_gameStateMachine.CurrentResponse.Bets.Count > 0)
                {
                    Bets = _gameStateMachine.CurrentResponse.Bets;
                    DefaultBet = _gameStateMachine.CurrentResponse.DefaultBet;
                }
                else
                {
                    ISlotMachineInfo result = await _startGameResponseProvider.DoRequest(true);

                    Bets = result.Bets.ToList();
                    DefaultBet = result.DefaultBet;
                }

                XtremeBetInfo = _gameStateMachine.CurrentResponse.XtremeBetInfo;
                BetsUpdated?.Invoke();
            }
            catch (Exception ex)
            {
                _previousLevel = lastLoadedLevel;
                _analyticsService.LogException(ex);
            }

            // Runs even when the bet fetch failed, so the configured bets can still refresh.
            await UpdateConfiguredBets();
        }

        /// <summary>
        /// Does the same fetch as UpdateBets but without the level gate or level bookkeeping.
        /// </summary>
        public async Task UpdateBetsWithoutLevelUp()
        {
            try
            {
                if (_gameStateMachine.CurrentResponse.Bets.Count > 0)
                {
                    Bets = _gameStateMachine.CurrentResponse.Bets;
                    DefaultBet = _gameStateMachine.CurrentResponse.DefaultBet;
                }
                else
                {
                    ISlotMachineInfo result = await _startGameResponseProvider.DoRequest(true);

                    Bets = result.Bets.ToList();
                    DefaultBet = result.DefaultBet;
                }

                XtremeBetInfo = _gameStateMachine.CurrentResponse.XtremeBetInfo;
                BetsUpdated?.Invoke();
            }
            catch (Exception ex)
            {
                _analyticsService.LogException(ex);
            }

            await UpdateConfiguredBets();
        }

        public async Task UpdateConfiguredBets()
        {
            try
            {
                // Configured bets load only when AdditionalData is a jackpot or multi-spin group.
                // Otherwise ConfiguredBets keeps its previous value.
                bool isSlotHasJackpot = _gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup;

                if (isSlotHasJackpot ||
                    _gameStateMachine.CurrentResponse.AdditionalData is InternalMultiSpinGroup)
                {
                    // A null or empty ConfiguredBets in the current response falls back to the
                    // start-game request.
                    if (_gameStateMachine.CurrentResponse.ConfiguredBets != null && _gameStateMachine.CurrentResponse.ConfiguredBets.Count > 0)
                    {
                        ConfiguredBets = _gameStateMachine.CurrentResponse.ConfiguredBets;
                    }
                    else
                    {
                        ISlotMachineInfo result = await _startGameResponseProvider.DoRequest(true);

                        ConfiguredBets = result.ConfiguredBets;
                    }
                }
            }
            catch (Exception ex)
            {
                _analyticsService.LogException(ex);
            }
        }
    }
}
