/*
 * Total-win listener for this game that changes which state hooks run base handling and when
 * balance updates resume.
 */
using System;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.TotalWin
{
    internal class Game190StateMachineListener : TotalWinMachineListener
    {
        private IBalanceUpdater _balanceUpdater;
        private Lazy<FastSpinsController> _fastSpinsController;

        public Game190StateMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            // Resolved from the container on first use, not at construction.
            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);
        }

        /// <summary>
        /// Runs base handling in regular spins, or in free spins when no SymbolPrice group has
        /// winning positions. Only regular spins also resume balance updates, passing true when
        /// fast spins are off.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!current.IsFreeSpins || ExtendedSlotGameComponentProvider
                    .GetSpecialSymbolsByMarker(current, "SymbolPrice")
                    .All(group => @group.PositionsWin == null))
            {
                if (!current.IsFreeSpins)
                {
                    _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
                }
                base.OnShortWinLinesEntered(current, previous);
            }
        }

        /// <summary>
        /// Shows the free spins total win with 600 when present; base handling is not called.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.FreeSpinsInfo?.TotalWin.HasValue == true)
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
            }
        }

        /// <summary>
        /// Empty override, so base handling does not run when short win lines exit.
        /// </summary>
        public override void OnShortWinLinesExited(ISpinResponse current, ISpinResponse previous)
        {
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
            base.OnRegularSpinsEntered(current, previous);
        }

        /// <summary>
        /// Empty override, so base handling does not run when free spins begin.
        /// </summary>
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
        }
    }
}
