/*
 * Keeps the bet list, default bet, XtremeBetInfo and, for jackpot slots, the configured bets up to
 * date. Bets come from the current spin response when it has any; otherwise they come from a
 * start-game request. UpdateBets loads only when the user's level has risen above the last loaded
 * level, while UpdateBetsWithoutLevelUp always loads. Both raise BetsUpdated after a successful
 * load and then call UpdateConfiguredBets. Exceptions are logged to analytics and are not
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class BetUpdaterProvider : IBetUpdaterProvider
    {
        public List<InternalBet> Bets { get; private set; }

        /// <summary>
        /// Set only by UpdateConfiguredBets and only for jackpot slots; it stays null until then.
        /// </summary>
        public Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; private set; }

        public XtremeBetInfo XtremeBetInfo { get; private set; }
        public double? DefaultBet { get; private set; }

        /// <summary>
        /// Starts with an empty handler, so the event has a target even before anyone subscribes.
        /// </summary>
        public event Action BetsUpdated = () => { };
        /// <summary>
        /// -1 means nothing has loaded yet, so any user level of 0 or more passes the first check.
        /// </summary>
        private int _previousLevel = -1;
        private IAnalyticsService _analyticsService;
        private IUserInfoHolder _userInfoHolder;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private IResponseProvider<ISlotMachineInfo> _startGameResponseProvider;

        public BetUpdaterProvider(ServiceContainer container, IGameParams slotParams)
        {
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            _analyticsService = container.GetService<IAnalyticsService>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _startGameResponseProvider = container.GetService<IResponseProvider<ISlotMachineInfo>>();
        }

        public async Task UpdateBets()
        {
            // With _previousLevel 5, a user at level 5 returns here and a user at level 6 loads.
            if (_previousLevel >= _userInfoHolder.User.Level)
            {
                return;
            }

            // The level is recorded before the request and restored if it fails, so a later call
            // retries the same level.
            int lastLoadedLevel = _previousLevel;
            _previousLevel = _userInfoHolder.User.Level;

            try
            {
                // If the response's Bets is null this throws, and the catch below restores the
                // level.
                if (_gameStateMachine.CurrentResponse.Bets.Count > 0)
                {
                    Bets = _gameStateMachine.CurrentResponse.Bets;
                    DefaultBet = _gameStateMachine.CurrentResponse.DefaultBet;
                }
                else
                {
                    // Falls back to the start-game info when the spin response carries no bets.
                    ISlotMachineInfo slotMachineInfo = await _startGameResponseProvider.DoRequest(true);

                    Bets = slotMachineInfo.Bets.ToList();
                    DefaultBet = slotMachineInfo.DefaultBet;
                }

                // Always read from the current spin response, even when the bets came from the
                // start-game request.
                XtremeBetInfo = _gameStateMachine.CurrentResponse.XtremeBetInfo;

                if (BetsUpdated != null)
                {
                    BetsUpdated();
                }
            }
            catch (Exception ex)
            {
                // Restores the last successfully loaded level so the next call retries.
                _previousLevel = lastLoadedLevel;
                _analyticsService.LogException(ex);
            }

            // Sits outside the try, so configured bets are refreshed even when the bet load
            // failed.
            await UpdateConfiguredBets();
        }

        /// <summary>
        /// Same load as UpdateBets, but it does no level check and keeps no level bookkeeping.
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
                    ISlotMachineInfo slotMachineInfo = await _startGameResponseProvider.DoRequest(true);

                    Bets = slotMachineInfo.Bets.ToList();
                    DefaultBet = slotMachineInfo.DefaultBet;
                }

                XtremeBetInfo = _gameStateMachine.CurrentResponse.XtremeBetInfo;

                if (BetsUpdated != null)
                {
                    BetsUpdated();
                }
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
                // Only responses whose AdditionalData is InternalJackpotsSpecGroup get configured
                // bets; for other slots ConfiguredBets is left as it was.
                bool isSlotHasJackpot =
                    _gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup;
                if (isSlotHasJackpot)
                {
                    // Uses the response's configured bets when present and non-empty; otherwise it
                    // requests the start-game info.
                    if (_gameStateMachine.CurrentResponse.ConfiguredBets != null &&
                        _gameStateMachine.CurrentResponse.ConfiguredBets.Count > 0)
                    {
                        ConfiguredBets = _gameStateMachine.CurrentResponse.ConfiguredBets;
                    }
                    else
                    {
                        ISlotMachineInfo slotMachineInfo = await _startGameResponseProvider.DoRequest(true);

                        ConfiguredBets = slotMachineInfo.ConfiguredBets;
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
