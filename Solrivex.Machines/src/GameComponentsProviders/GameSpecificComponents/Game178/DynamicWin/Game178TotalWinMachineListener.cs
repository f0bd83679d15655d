/*
 * Reacts to game state machine states to keep this game's total win display in step during free
 * spins. It shows the free-spins total when free spins end. It resets the game's tumble win on
 * accelerate, after the base handling runs. It replaces the short-win-lines, begin-free-spins,
 * collapse and begin-scatter handlers with empty bodies, so no action is taken in those states
 * here. The tumble win object comes from the container at construction.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.DynamicWin
{
    internal class Game178TotalWinMachineListener : TotalWinMachineListener
    {
        private readonly Game178TumbleWin _game178TumbleWin;

        public Game178TotalWinMachineListener(ServiceContainer container,
            ITotalWinController totalWinController) : base(container, totalWinController)
        {
            _game178TumbleWin = container.GetService<Game178TumbleWin>();

            // The constructor subscribes to EndFreeSpins itself and passes the current and
            // previous responses as they are when the state is entered.
            StateMachine.EndFreeSpins.Entered += () =>
                OnEndOfFreeSpinsEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _totalWinController.ShowTotalWin(currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(), 600);
        }

        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            base.OnAccelerateEntered(current, previous);

            _game178TumbleWin.Reset();
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        public override void OnStopEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                return;


            // This is the free-spins total before this spin's win. For example, a total of 80 and
            // a spin win of 30 displays 50. A difference of 0.1 or less leaves the display
            // unchanged.
            var currentFreeSpinWin = current.FreeSpinsInfo.TotalWin.GetValueOrDefault() - current.TotalWin;

            if (currentFreeSpinWin > 0.1)
            {
                _totalWinController.ShowTotalWin(currentFreeSpinWin, 600);
            }
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {

        }
        protected override void OnCollapseStateEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
        }
    }
}
