/*
 * Reads slot spin responses and hands their jackpot data to the jackpot manager. Regular, tutorial
 * and modular spins follow one path. If the response marks this user as the winner, the balance
 * updater is locked by the coins won. The user jackpot state is then passed on, and the base
 * listener handling runs after that. A missing response is skipped, but a response with no jackpot
 * data still forwards null, and the manager treats that as the end of an active jackpot.
 */
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;
using System.Threading.Tasks;

namespace Solrivex.Features.Jackpot
{
    public class JackpotListener : SlotsApiListenerBase
    {
        private IJackpotManager _jackpotManager;
        private readonly IBalanceUpdater _balanceUpdater;

        public JackpotListener(IJackpotManager jackpotManager, IBalanceUpdater balanceUpdater)
        {
            _jackpotManager = jackpotManager;
            _balanceUpdater = balanceUpdater;
        }

        public override async Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (result != null)
            {
                if (result.JackpotInfo != null && (result.JackpotInfo.Winner ?? false))
                {
                    // A null win amount locks 0, and the lock happens before the manager raises
                    // any state events.
                    _balanceUpdater.LockBalance(result.JackpotInfo.CoinsWin ?? 0);
                }
                _jackpotManager.UpdateUserJackpotState(result.JackpotInfo);
            }

            await base.OnSpin(request, result);
        }
        
        public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (result != null)
            {
                if (result.JackpotInfo != null && (result.JackpotInfo.Winner ?? false))
                {
                    _balanceUpdater.LockBalance(result.JackpotInfo.CoinsWin ?? 0);
                }
                _jackpotManager.UpdateUserJackpotState(result.JackpotInfo);
            }
            return base.OnTutorialSpin(request, result);
        }
        
        public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            if (result != null)
            {
                if (result.JackpotInfo != null && (result.JackpotInfo.Winner ?? false))
                {
                    _balanceUpdater.LockBalance(result.JackpotInfo.CoinsWin ?? 0);
                }
                _jackpotManager.UpdateUserJackpotState(result.JackpotInfo);
            }
            return base.OnModularSpin(request, result);
        }
    }
}
