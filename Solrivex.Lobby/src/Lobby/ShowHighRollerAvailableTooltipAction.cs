using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Features.HighRollerRoom;
using Solrivex.Features.HighRollerRoom.Services;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Lobby
{
    /// <summary>
    /// Back-to-lobby flow action: when the balance opened the High Roller room while the lobby was
    /// hidden (the manager then asks for the unlocked tooltip), the lobby shows that tooltip now.
    /// </summary>
    [FlowAction(HighRollerRoomConstants.Actions.ShowHighRollerAvailableTooltipAction)]
    public class ShowHighRollerAvailableTooltipAction : IFlowAction
    {
        private readonly IHighRollerManager _highRollerManager;

        public ShowHighRollerAvailableTooltipAction(IHighRollerManager highRollerManager)
        {
            _highRollerManager = highRollerManager;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            if (!_highRollerManager.NeedUnlockedByBalanceTooltip || !environment.Provides<ILobbyController>())
            {
                return Task.CompletedTask;
            }

            _highRollerManager.NeedUnlockedByBalanceTooltip = false;
            if (_highRollerManager.IsHighRollerRoomAvailable)
            {
                // Not awaited: the tooltip waits until no flow runs, this one included.
                environment.Provide<ILobbyController>().ShowHighRollerRoomUnlockedTooltip();
            }

            return Task.CompletedTask;
        }
    }
}
