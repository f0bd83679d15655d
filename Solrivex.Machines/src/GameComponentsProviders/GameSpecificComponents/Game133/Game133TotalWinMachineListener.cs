/*
 * Drives the total-win display from game state transitions: it shows, adds to, hides or resets the
 * shown amount. In free spins past their start, totals come from FreeSpinsInfo.TotalWin; otherwise
 * they come from the spin's own TotalWin. Every show or add call passes 600 as its last argument.
 * The constructor also makes the board game's exit show the total win.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    internal class Game133TotalWinMachineListener : TotalWinMachineListener
    {
        /// <summary>
        /// Requires the state machine to be a Game133GameStateMachine&lt;ISpinResponse&gt; so the
        /// BoardGame exit can be subscribed to.
        /// </summary>
        public Game133TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            (StateMachine as Game133GameStateMachine<ISpinResponse>).BoardGame.Exited += () =>
                OnBoardGameExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
        }

        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _totalWinController.StopActionsOnAccelerate();
        }

        /// <summary>
        /// When free spins finish outside a respin, the view is hidden; during a respin inside
        /// unfinished free spins, the win state is reset instead.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && !current.IsRespin && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }

            else if (current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
        }

        /// <summary>
        /// After the board game, it shows the free-spin total while free spins are running past
        /// their start, and the spin's total otherwise.
        /// </summary>
        public void OnBoardGameExited(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
            }
            else 
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
           
        }

        /// <summary>
        /// Past the free-spin start, it passes the free-spin total minus this spin's win, then this
        /// spin's win. A total of 500 with a spin win of 120 passes 380 and 120.
        /// </summary>
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, current.TotalWin, 600);
            }
            else if(current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" && current.FreeSpinReBuyInfo != null)   
            {
                _totalWinController.HideView();
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnEndFreeSpinsPopupEntered(currentResponse, previousResponse);
        }

        /// <summary>
        /// Acts only on the first special group of type "LinesWin" with a nonzero jackpot total. A
        /// null group list, no match or a zero total leaves the display unchanged.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            var win = current.SpecialSymbolGroups?.FirstOrDefault(arg => arg.Type == "LinesWin");

            if (win == null || win.TotalJackPotWin == 0)
                return;

            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                // In free spins past their start, it adds the jackpot total to the free-spin total
                // minus this spin's win; otherwise it shows the jackpot total alone.
                _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, win.TotalJackPotWin.GetValueOrDefault(),
                    600);
            }
            else
            {
                _totalWinController.ShowTotalWin(win.TotalJackPotWin.GetValueOrDefault(), 600);
            }
        }
    }
}
