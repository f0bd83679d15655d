/*
 * Drives the wheel bonus button. It wraps state-machine entry actions so the button is lit on
 * regular spins and dimmed on free spins, acceleration and bonus. When the button is clicked, it
 * checks whether the wheel may start, asks the server for the static wheel data and turns the
 * reply into a wheel bonus response before resuming the state machine. A busy flag is shared by
 * the click handler and the regular-spin entry action, and it stops a second click from sending
 * another request while one is pending. Server, parse, session and sequence errors re-enable the
 * button and show the generic error popup, while a lost connection only re-enables it.
 */
using Solrivex.Common;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Slots.Dto;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    using BonusResult = ReelEngine.NetAPI.BonusResult;
    using BonusRound = ReelEngine.NetAPI.BonusRound;
    public class Game124WheelComponent : ResponseDependentGameComponentProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game124WheelComponent");

        private Node _wheelNode;
        private ButtonNode _wheelButton;
        private ServiceContainer _container;
        private ISlotsApiService _slotsApiService;
        private SlotSession _slotSession;
        private Game124ProgressComponent _progressComponent;
        private ISomethingWentWrongShower _somethingWentWrong;

        /// <summary>
        /// Set at the start of a click and cleared when the click is refused, when the handler ends
        /// and whenever regular spins are entered.
        /// </summary>
        private bool _isButtonWorking = false;

        public Game124WheelComponent(ServiceContainer container) : base(container)
        {
            _container = container;
            var gameScene = container.GetService<ISlotGame>().GameNode;
            _progressComponent = container.GetService<Game124ProgressComponent>();
            _somethingWentWrong = container.GetService<ISomethingWentWrongShower>();
            _slotSession = _container.GetService<SlotSession>();

            _wheelNode = gameScene.FindById<Node>("wheel");
            _wheelButton = gameScene.FindById<ButtonNode>("wheelBtn");
            _wheelButton.Clicked += WheelButtonClicked;

            _slotsApiService = _container.GetService<ISlotsApiService>();

            // Each new action runs in parallel with the state's existing entry action instead of
            // replacing it, and the lambda puts off building the button action until the state
            // runs it.
            _gameStateMachine.RegularSpins.EnterAction = new ParallelAction(new LazyAction(() => EnableClickButton()), _gameStateMachine.RegularSpins.EnterAction);
            _gameStateMachine.BeginFreeSpins.EnterAction = new ParallelAction(new LazyAction(() => DisableClickButton()), _gameStateMachine.BeginFreeSpins.EnterAction);
            _gameStateMachine.Accelerate.EnterAction = new ParallelAction(new LazyAction(() => DisableClickButton()), _gameStateMachine.Accelerate.EnterAction);
            // Bonus entry passes true, so the button is dimmed at level 0 rather than at the
            // stored level.
            _gameStateMachine.Bonus.EnterAction = new ParallelAction(new LazyAction(() => DisableClickButton(true)), _gameStateMachine.Bonus.EnterAction);
        }

        private AbstractAction EnableClickButton()
        {
            return new FuncIntervalAction(() =>
            {
                var wheelLvl = _progressComponent.GetCurrentWheelLevel();
                // The button is enabled only for a positive level: level 0 gives (false, 0) and
                // level 2 gives (true, 2).
                _progressComponent.ChangeWheelButtonState(wheelLvl > 0, wheelLvl);
                // Entering regular spins also releases the click guard, whether or not the click
                // handler has reached its own reset.
                _isButtonWorking = false;
            }, true);
        }

        private AbstractAction DisableClickButton(bool bonus = false)
        {
            return new FuncIntervalAction(() =>
            {
                var wheelLvl = _progressComponent.GetCurrentWheelLevel();
                if (bonus) wheelLvl = 0;
                _progressComponent.ChangeWheelButtonState(false, wheelLvl);
            }, true);
        }

        /// <summary>
        /// As an async void event handler it is awaited by nobody, so its exceptions are caught
        /// here. BonusUnavailableException and any unlisted exception fall through to the flag
        /// reset with no popup and leave the button as it was.
        /// </summary>
        private async void WheelButtonClicked()
        {
            try
            {
                // A click that arrives while another is being handled returns at once and leaves
                // the flag set.
                if (_isButtonWorking) return;
                _isButtonWorking = true;
                Log.Info("Click to start Wheel Game");
                // All three conditions must hold: a nonzero wheel level, a completed upgrade node
                // and a state machine that can take a spin request. Otherwise the flag is released
                // and nothing is sent.
                var isBonusAllowed = _progressComponent.GetCurrentWheelLevel() != 0 && _progressComponent.UpgradeNodeCompleted() && _gameStateMachine.CanProcessSpinRequest();
                if(!isBonusAllowed)
                {
                    Log.Info($"Wheel not allowed now. Current level: {_progressComponent.GetCurrentWheelLevel()}, shouldNotDelay: {_progressComponent.UpgradeNodeCompleted()}, canProcessSpinRequest: {_gameStateMachine.CanProcessSpinRequest()} ");
                    _isButtonWorking = false;
                    return;
                }

                Log.Info("Wheel started");

                var wheelLevel = _progressComponent.GetCurrentWheelLevel();

                // The button is dimmed before the network call, so it shows as unavailable while
                // the request is pending.
                _progressComponent.ChangeWheelButtonState(false, wheelLevel);

                var response = await SendRequest(1);

                // This only fills the pending response and resumes the state machine, and it does
                // not wait for the wheel to finish.
                await StartBonusGame(response);
            }
            catch (NoInternetException ex)
            {
                Log.Info("No internet");
                NoInternetPopup(ex);
            }
            catch (RestartInitiatedException)
            {
                ServerException();
            }
            catch (ServerException)
            {
                ServerException();
            }
            catch (ParseException)
            {
                ServerException();
            }
            catch (InvalidSequenceNumberException)
            {
                ServerException();
            }
            catch (NotActiveSessionException)
            {
                ServerException();
            }
            catch (BonusUnavailableException)
            {
            }
            catch (Exception)
            {
            }

            // Reached after success and after every caught exception, so each of those paths
            // releases the guard.
            _isButtonWorking = false;
        }

        /// <summary>
        /// Re-enables the button at its current level so the wheel can be tried again, with no
        /// error popup.
        /// </summary>
        private void NoInternetPopup(NoInternetException ex)
        {
            var wheelLvl = _progressComponent.GetCurrentWheelLevel();
            _progressComponent.ChangeWheelButtonState(true, wheelLvl);
        }

        /// <summary>
        /// Shared handler for server and protocol errors: it re-enables the button at its current
        /// level and shows the generic error popup.
        /// </summary>
        private void ServerException()
        {
            Log.Info($"ServerException()");
            var wheelLvl = _progressComponent.GetCurrentWheelLevel();
            _progressComponent.ChangeWheelButtonState(true, wheelLvl);
            _somethingWentWrong.ShowSomethingWentWrong();
        }

        /// <summary>
        /// Replaces the pending response's bonus info with a wheelGame bonus whose paytable comes
        /// from the buttons of the reply's wheelPaytable module. It also clears the free-spin and
        /// rebuy info before resuming the state machine.
        /// </summary>
        private async Task StartBonusGame(TStaticGamesInfoDTO gamesInfo)
        {
            CurrentResponse.BonusInfo = new BonusResponse
            {
                BonusFinished = false,
                BonusStarted = false,
                BonusType = "wheelGame",
                type = "wheelGame",
                ConfiguredBets = CurrentResponse.ConfiguredBets,
                currentRound = new BonusRound
                {
                    roundNumber = 0,
                    roundType = "CWOF",
                    attemps = 2,
                    attempsUsed = 1,
                    paytable = GeneratePaytableItems(gamesInfo.Modules.FirstOrDefault(arg => arg.Name == "wheelPaytable")?.Buttons)
                },
                result = new BonusResult
                {
                    bet = _slotSession.CurrentBet.Bet,
                    multiplier = 1,
                    lines = _slotSession.CurrentLine
                }
            };
            CurrentResponse.FreeSpinReBuyInfo = null;
            CurrentResponse.FreeSpinsInfo = null;
          
            _gameStateMachine.Resume();
        }

        /// <summary>
        /// Each button becomes one paytable item in the same order. value is the button value cast
        /// to int, while totalValue keeps it unconverted. A missing Value or Index becomes 0.
        /// </summary>
        private List<IRoundPaytableItem> GeneratePaytableItems(List<TStaticButtonDTO> buttons)
        {
            List<IRoundPaytableItem> items = new List<IRoundPaytableItem>();
            foreach (TStaticButtonDTO transportButtonDTO in buttons)
            {
                PaytableItem paytableItem = new PaytableItem
                {
                    value = (int)transportButtonDTO.Value.GetValueOrDefault(),
                    totalValue = transportButtonDTO.Value.GetValueOrDefault(),
                    index = transportButtonDTO.Index.GetValueOrDefault(),
                    type = transportButtonDTO.TypeName
                };
                items.Add(paytableItem);
            }
            return items;
        }

        /// <summary>
        /// Clears the stored wheel level, dims the button at the level that results and appends a
        /// BonusCompleted group to the current response. The group list is created first if it is
        /// null.
        /// </summary>
        public void InvalidateWheelState()
        {
            _progressComponent.ClearCurrentWheelLevel();
            var wheelLvl = _progressComponent.GetCurrentWheelLevel();
            _progressComponent.ChangeWheelButtonState(false, wheelLvl);
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null) _gameStateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup() { Type = "BonusCompleted" });
        }

        /// <summary>
        /// The session holds the game id as a string, and it is parsed to int here. A non-numeric
        /// id makes int.Parse throw FormatException, which the click handler catches in its general
        /// catch.
        /// </summary>
        public async Task<TStaticGamesInfoDTO> SendRequest(int? actionId)
        {
            var machineId = _container.GetService<SlotSession>().GameId;
            var bonusStartRequest = new TStaticActionParams
            {
                MachineId = int.Parse(machineId),
                ActionId = actionId
            };
            return await _slotsApiService.PickStatic(bonusStartRequest);
        }
    }
}
