/*
 * Sends a player's bonus selection to the mini-game service and drives a wheel component around
 * that call. When the current round's attemps value is 2, a wheel request with 0 goes out first.
 * After the response is handled, the wheel state is invalidated. Session and network failures are
 * caught here instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Network;
using Solrivex.Network.Api;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Enums;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    public class Game124NewBonusGame : NewBonusGame
    {
        /// <summary>
        /// Set by the constructor; SendToServer uses it both before and after each bonus request.
        /// </summary>
        private Game124WheelComponent _game124WheelComponent;

        public Game124NewBonusGame(IBonusScene bonusScene, IConfiguration configuration, IMiniGameService bonusService, BonusContext bonusContext, CancellationToken token, Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> updateBonusFinishPropertiesWithCurrent, string gameType = null, Game124WheelComponent game124WheelComponent = null) : base(bonusScene, configuration, bonusService, bonusContext, token, updateBonusFinishPropertiesWithCurrent, gameType)
        {
            _game124WheelComponent = game124WheelComponent;
        }

        public override async Task SendToServer(SelectionArgs e)
        {
            // All three checks must hold. A selection for another server index, or one made while
            // the scene isn't waiting for input, is dropped without any request.
            if (BonusScene.WaitingUserInteraction && BonusScene.ServerIndexes().Contains(_serverIndex) && _serverIndex == e.ServerIndex)
            {
                try
                {
                    // The wheel request is awaited first, so it always goes out before the bonus
                    // request.
                    if (BonusResponse.currentRound.attemps == 2)
                    {
                        await _game124WheelComponent.SendRequest(0);
                    }
                    // SendValue selections pass their value; every other action passes the
                    // selected index.
                    var bonusResponse = await _bonusService.Send(e.SelectAction != SelectAction.SendValue ? e.SelectedIndex : e.SendValue.Value, _serverIndex, _gameType);

                    // Checked after the await, so a cancelled token stops a late response from
                    // being applied.
                    _token.ThrowIfCancellationRequested();

                    await OnResponse(bonusResponse);

                    _game124WheelComponent.InvalidateWheelState();
                }
                catch (NotActiveSessionException)
                {
                    // An inactive session discards pending sends instead of running OnException.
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
                catch (BonusUnavailableException)
                {
                }
            }
        }
    }
}
