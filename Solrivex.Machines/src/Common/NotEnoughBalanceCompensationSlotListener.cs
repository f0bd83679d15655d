/*
 * After each spin request completes, compares the lobby user's balance with the session's total
 * bet off the calling thread. If the balance is short, it asks the compensation service to check
 * for not-enough-balance compensation for the current game context; otherwise it tells the service
 * the balance suffices. The services come from the slot container and from the lobby facade.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.NotEnoughBalance.Services;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common
{
    public class NotEnoughBalanceCompensationSlotListener : StateMachineListener
    {
        private readonly SlotSession _slotSession;
        private readonly GameOperation   _gameOperation;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly INotEnoughBalanceCompensationService _notEnoughBalanceCompensationService;

        public NotEnoughBalanceCompensationSlotListener(ServiceContainer container) : base(container)
        {
            _slotSession   = container.GetService<SlotSession>();
            _gameOperation = container.GetService<GameOperation>();

            var lobbyFacade = container.GetService<LobbyFacade>();
            _userInfoHolder = lobbyFacade.Resolve<IUserInfoHolder>();
            _notEnoughBalanceCompensationService = lobbyFacade.Resolve<INotEnoughBalanceCompensationService>();
        }

        public override void OnWaitRequestExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnWaitRequestExited(currentResponse, previousResponse);

            // Task.Run is not awaited, so the state machine carries on at once while the check
            // finishes in the background.
            Task.Run(async () =>
                 {
                     // The comparison is strict: a balance of 40 against a total bet of 50
                     // triggers the check, while a balance equal to the bet counts as enough.
                     if (_userInfoHolder.User.Balance < _slotSession.TotalBet)
                     {
                         await _notEnoughBalanceCompensationService
                              .CheckForNotEnoughBalanceCompensation(_gameOperation.Context)                                             
                              .ConfigureAwait(false);
                     }
                     else
                     {
                         _notEnoughBalanceCompensationService.NotifyEnoughBalance();
                     }
                 });          
        }
    }
}
