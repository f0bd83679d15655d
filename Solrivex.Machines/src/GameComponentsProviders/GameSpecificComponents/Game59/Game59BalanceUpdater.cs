/*
 * Resumes balance updates through the container's IBalanceUpdater when the ShowBigWin state exits,
 * and when a scatter exit finds a "madhatter" special symbol group in the current response. Each
 * hook runs the base handler first.
 */
using Solrivex.Common.Services;
using ReelEngine.NetAPI;
using System;
using Pulse;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59BalanceUpdater : Game59StateMachineListener, IDisposable
    {
        private readonly IBalanceUpdater _balanceUpdater;

        public Game59BalanceUpdater(ServiceContainer container) : base(container)
        {
            _balanceUpdater = container.GetService<IBalanceUpdater>();
        }

        public override void OnShowBigWinExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnShowBigWinExited(currentResponse, previousResponse);
            
            _balanceUpdater.ResumeUpdate(true);
        }

        public override void OnScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnScatterExited(currentResponse, previousResponse);

            // A null SpecialSymbolGroups makes the expression null, and null == true is false, so
            // no resume happens in that case.
            if (StateMachine.CurrentResponse.SpecialSymbolGroups?.Any(x => x.Type == "madhatter") == true)
            {
                _balanceUpdater.ResumeUpdate(true);
            }
        }

        public void Dispose()
        {
        }
    }
}
