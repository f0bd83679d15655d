/*
 * Drives one bonus mini-game session between a scene and a mini-game service. Start records the
 * current round number and subscribes to the scene's button selections. Each selection passes
 * through an execution queue to SendToServer, which sends it only when it matches the awaited
 * round. Each reply replaces BonusResponse, advances the round number when a next round exists,
 * raises BonusFinished on the final reply, and queues the resolver's messages on the scene. Stop,
 * also run by Dispose, unsubscribes and empties the queue, and server failures clear the queue
 * before ServerException is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Resolvers;
using Solrivex.Network;
using Solrivex.Network.Api;
using MinigameEngine.Enums;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using MinigameEngine.Utils;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus
{
    public class BonusGame : IBonusGame
    {
        /// <summary>
        /// Public static list shared by every instance; its two entries can be changed from
        /// anywhere in the process.
        /// </summary>
        public static List<string> ParlayGameTypes = new List<string>() {"gamble", "gambleScatter"};

        protected readonly BonusContext _bonusContext;
        protected readonly string _gameType;
        protected IBonusMessageResolver _bonusMessageResolver;
        protected readonly IMiniGameService _bonusService;
        protected readonly ExecutionQueue<SelectionArgs> _sendingQueue;
        /// <summary>
        /// Round number the next selection must carry; Start sets it from the current round and
        /// OnResponse advances it.
        /// </summary>
        protected int _serverIndex;
        protected CancellationToken _token;
        protected IBonusCustomPropertiesComponent _bonusCustomPropertiesComponent;
        public BonusFinishedArgs FinishedArgs { get; private set; }
        public IBonusResponse BonusResponse { get; private set; }
        public IBonusScene BonusScene { get; private set; }

        public event Action<BonusFinishedArgs> BonusFinished = (a) => { };
        public event Action ServerException = () => { };


        public BonusGame(IBonusScene bonusScene,
            IMiniGameService bonusService,
            BonusContext bonusContext,
            CancellationToken token,
            Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>>
                updateBonusFinishPropertiesWithCurrent,
            string gameType = null,
            IBonusCustomPropertiesComponent bonusCustomPropertiesComponent = null
        )
        {
            _token = token;
            BonusScene = bonusScene;
            _bonusService = bonusService;
            _bonusContext = bonusContext;
            _gameType = gameType;
            _bonusCustomPropertiesComponent = bonusCustomPropertiesComponent;
            _bonusMessageResolver = new BonusMessageResolver(bonusContext, updateBonusFinishPropertiesWithCurrent, _bonusCustomPropertiesComponent);
            // The queue runs SendToServer for each added selection, under the same cancellation
            // token.
            _sendingQueue = new ExecutionQueue<SelectionArgs>(SendToServer, token);
        }


        public void Start(IBonusResponse bonusResponse)
        {
            BonusResponse = bonusResponse;
            _serverIndex = bonusResponse.currentRound.roundNumber;
            BonusScene.ButtonSelected += OnButtonSelected;
            var messages = _bonusMessageResolver.StartBonus(bonusResponse);
            BonusScene.QueueMessages(messages);
        }

        public void Stop()
        {
            BonusScene.ButtonSelected -= OnButtonSelected;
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

        private async void OnButtonSelected(SelectionArgs e)
        {
            await _sendingQueue.Add(e, false);
        }

        public virtual async Task SendToServer(SelectionArgs e)
        {
            // Drops the selection unless the scene awaits input, the scene lists the current round
            // among its indexes, and the selection was made for that round; with _serverIndex 3, a
            // click tagged with round 2 is ignored, so stale or repeated clicks send nothing.
            if (BonusScene.WaitingUserInteraction && BonusScene.ServerIndexes().Contains(_serverIndex) && _serverIndex == e.ServerIndex)
            {
                try
                {
                    // A SendValue action sends its explicit value; any other action sends the
                    // selected button index.
                    var bonusResponse = await _bonusService.Send((e.SelectAction == SelectAction.SendValue) ? e.SendValue.Value : e.SelectedIndex, _serverIndex, _gameType);
                    // If cancellation was requested while waiting, the reply is not processed; the
                    // resulting OperationCanceledException is not among the caught types.
                    _token.ThrowIfCancellationRequested();
                    await OnResponse(bonusResponse);
                }
                catch (NotActiveSessionException)
                {
                    // An inactive session only empties the queue and does not raise
                    // ServerException.
                    _sendingQueue?.Clear();
                }
                catch (NoInternetException)
                {
                    OnException();
                }
                catch (RestartInitiatedException)
                {
                    OnException();
                }
                catch (ServerException)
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


        protected void OnException()
        {
            _sendingQueue.Clear();
            ServerException();
        }

        protected async Task OnResponse(IBonusResponse bonusResponse)
        {
            BonusResponse = bonusResponse;
            // When the reply has no next round, _serverIndex keeps the round just played.
            if (bonusResponse.nextRound != null)
            {
                _serverIndex = bonusResponse.nextRound.roundNumber;
            }

            // BonusFinished fires before this reply's update messages are queued on the scene,
            // with FinishedArgs already set.
            if (bonusResponse.BonusFinished)
            {
                FinishedArgs = ExtractFinishArgs(bonusResponse);
                BonusFinished(FinishedArgs);
            }
            var messages = _bonusMessageResolver.UpdateBonus(bonusResponse);
            BonusScene.QueueMessages(messages);
        }

        private BonusFinishedArgs ExtractFinishArgs(IBonusResponse bonusResponse)
        {
            // Takes the last selected button of the current round; for selected values 5 then 20,
            // the args carry 20. With no selected buttons, LastOrDefault yields null and Empty is
            // returned.
            var lastSelectedValue = bonusResponse.currentRound.selectedButtons
                .Select(button => new
                {
                    value = button.value,
                    view = button.view,
                    type = button.type
                })
                .LastOrDefault();

            if (lastSelectedValue != null)
            {
                return new BonusFinishedArgs(bonusResponse, lastSelectedValue.value, lastSelectedValue.view,
                    lastSelectedValue.type, bonusResponse.result.totalWin, bonusResponse.result.bonusWin);
            }
            return BonusFinishedArgs.Empty;
        }

        /// <summary>
        /// Dispose only stops the session; the token and resolver are left as they are.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }
    }
}
