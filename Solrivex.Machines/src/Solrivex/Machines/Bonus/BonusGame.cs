/*
 * Runs one server-driven pick bonus. Start stores the first response, takes its current round
 * number as the expected server index, subscribes to the scene's button selections and queues the
 * start messages. Each selection goes into a queue whose handler, SendToServer, sends the picked
 * index or value to the mini-game service. Each reply replaces BonusResponse, moves the expected
 * index forward, may raise BonusFinished, and queues update messages on the scene. Stop, also
 * reached through Dispose, unsubscribes and clears the queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Util;
using Solrivex.Machines.Bonus.Interface;
using Solrivex.Machines.Bonus.Resolvers;
using Solrivex.Machines.Bonus.Resolvers.Round;
using Solrivex.Network;
using Solrivex.Network.Api;
using MetroLog;
using MinigameEngine.Args;
using MinigameEngine.Enums;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using MinigameEngine.Utils;
using ReelEngine.NetAPI;
using IMiniGameService = Solrivex.Features.Bonus.Interface.IMiniGameService;

namespace Solrivex.Machines.Bonus
{
    public class BonusGame : IBonusGame, IDisposable
    {
        private readonly BonusContext _bonusContext;
        private readonly string _gameType;
        private readonly IBonusMessageResolver _bonusMessageResolver;
        private readonly IMiniGameService _bonusService;
        /// <summary>
        /// Selections wait here for SendToServer. The queue is built with the same cancellation
        /// token as the game.
        /// </summary>
        private readonly ExecutionQueue<SelectionArgs> _sendingQueue;
        /// <summary>
        /// The round number the server expects next. It is set from currentRound in Start and from
        /// nextRound after each reply, and it is compared with each selection's ServerIndex before
        /// sending.
        /// </summary>
        private int _serverIndex;
        private CancellationToken _token;

        /// <summary>
        /// Both events start with an empty delegate, so they can be raised without a null check
        /// when nobody has subscribed.
        /// </summary>
        public event Action<BonusFinishedArgs> BonusFinished = delegate { };
        public event Action ServerException = delegate { };

        public BonusGame(IBonusScene bonusScene, IMiniGameService bonusService, BonusContext bonusContext, CancellationToken token, string gameType = null)
        {
            _token = token;
            BonusScene = bonusScene;
            _bonusService = bonusService;
            _bonusContext = bonusContext;
            _gameType = gameType;
            _bonusMessageResolver = new BonusMessageResolver(bonusContext);

            _sendingQueue = new ExecutionQueue<SelectionArgs>(SendToServer, token);
        }

        public BonusFinishedArgs FinishedArgs { get; private set; }
        public IBonusResponse BonusResponse { get; private set; }
        public IBonusScene BonusScene { get; private set; }

        public void Start(IBonusResponse bonusResponse)
        {
            BonusResponse = bonusResponse;
            _serverIndex = bonusResponse.currentRound.roundNumber;
            // Selections are handled only after this subscription, so Start must run before the
            // scene's buttons do anything.
            BonusScene.ButtonSelected += OnButtonSelected;
            var startMessages = _bonusMessageResolver.StartBonus(bonusResponse);
            BonusScene.QueueMessages(startMessages);
        }

        public void Stop()
        {
            BonusScene.ButtonSelected -= OnButtonSelected;
            // Unsubscribing first stops new selections from reaching the queue before it is
            // cleared.
            _sendingQueue.Clear();
        }

        public void AddProperties(Dictionary<string, object> props)
        {
            _bonusMessageResolver.AddProperties(props);
        }

        public void ClearAdditionalProperties()
        {
            _bonusMessageResolver.ClearAdditionalProperties();
        }

        private void OnButtonSelected(SelectionArgs e)
        {
            _sendingQueue.Add(e, false);
        }

        private async Task SendToServer(SelectionArgs e)
        {
            // The selection is dropped silently unless all three hold. For example, with
            // _serverIndex 3, a late click carrying ServerIndex 2 is ignored, and so is a click
            // carrying 3 if the scene does not list 3 among its ServerIndexes.
            if (BonusScene.WaitingUserInteraction &&
                BonusScene.ServerIndexes().Contains(_serverIndex) && _serverIndex == e.ServerIndex)
            {
                try
                {
                    // A SendValue action sends its nullable SendValue; any other action sends the
                    // button's SelectedIndex. Both go out with the current round number.
                    var response = await _bonusService.Send(e.SelectAction != SelectAction.SendValue
                        ? e.SelectedIndex
                        : e.SendValue.Value, _serverIndex, _gameType);
                    
                    // Checked after the await, so a reply that arrives after cancellation is not
                    // applied to the scene.
                    _token.ThrowIfCancellationRequested();
                    OnResponse(response);
                }
                catch (NoInternetException)
                {
                    // All five caught failure types get the same handling. Any other exception,
                    // including the cancellation thrown above, is not caught here.
                    OnException();
                }
                catch (RestartInitiatedException)
                {
                    OnException();
                }
                catch (Solrivex.Network.Api.ServerException)
                {
                    OnException();
                }
                catch (ParseException)
                {
                    OnException();
                }
                catch (InvalidSequenceNumberException)
                {
                    OnException();
                }
            }
        }

        private async void OnException()
        {
            // The queue is cleared before the error is shown, so pending selections are not sent
            // after a failure. ServerException fires only once the error display task completes.
            _sendingQueue.Clear();
            await _bonusContext.ShowSomethingWentWrong();

            ServerException();
        }

        private void OnResponse(IBonusResponse bonusResponse)
        {
            _token.ThrowIfCancellationRequested();
            BonusResponse = bonusResponse;
            if (bonusResponse.nextRound != null)
            {
                // A reply without nextRound keeps the previous index.
                _serverIndex = bonusResponse.nextRound.roundNumber;
            }

            // Listeners get BonusFinished before the update messages for the same reply are queued
            // on the scene.
            if (bonusResponse.BonusFinished)
            {
                FinishedArgs = ExtractFinishArgs(bonusResponse);
                BonusFinished(FinishedArgs);
            }

            var responseMessages = _bonusMessageResolver.UpdateBonus(bonusResponse);
            BonusScene.QueueMessages(responseMessages);
        }

        private BonusFinishedArgs ExtractFinishArgs(IBonusResponse bonusResponse)
        {
            // The finish args come from the last selected button of the current round. When that
            // round has no selected buttons, BonusFinishedArgs.Empty is returned.
            var lastButton = bonusResponse.currentRound.selectedButtons
                .Select(button => new {value = button.value, view = button.view})
                .LastOrDefault();

            return lastButton != null
                ? new BonusFinishedArgs(lastButton.value, lastButton.view, bonusResponse.result.totalWin)
                : BonusFinishedArgs.Empty;
        }
        
        public void Dispose()
        {
            Stop();
        }
    }
}
