/*
 * Classifies a task config for navigation: whether it is unknown or a machine task, which machine
 * ids it lists, and one TaskNavigationPosition. TryGetLobbyPosition follows the Try pattern and
 * returns the position through its out parameter.
 */
using System.Collections.Generic;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Challenge.Dto;
using Newtonsoft.Json.Linq;
using Pulse.Scene;

namespace Solrivex.Features.Challenges.Services
{
    public enum TaskNavigationPosition
    {
        Machine,
        LobbyScroll,
        LobbyInvites,
        LobbyShareSheet,
        LobbyContests,
        LobbySendGifts,
        LobbyReceiveGifts,
        PaymentPage
    }

    public interface ITaskNavigator
    {
        bool IsUnknown(TaskConfigDTO task);
        bool IsMachine(TaskConfigDTO task);
        List<string> GetMachineIds(TaskConfigDTO task);
        bool TryGetLobbyPosition(TaskConfigDTO task, out LobbyPosition pos);
        TaskNavigationPosition GetPosition(TaskConfigDTO task);
    }
}
