/*
 * Adds a tumble-win update to the end-of-free-spins popup of the Game162 pay item controller. When
 * the current response carries an InternalCollapsingSpecGroup, the initial win plus the wins of
 * the counted collapse rounds is written to Game178TumbleWin. This runs in parallel with the base
 * popup actions.
 */
using System.Linq;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
using Pulse.Actions.Interval;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    internal class Game178PayItemController : Game162PayItemController
    {
        private readonly Game178TumbleWin _game178TumbleWin;
        public Game178PayItemController(ServiceContainer container) : base(container, 100)
        {
            _game178TumbleWin = container.GetService<Game178TumbleWin>(); 
        }

        protected virtual AbstractIntervalAction GetTumbleWinAction()
        {
            return new FuncIntervalAction(() =>
            {
                if (!(GameStateMachine.CurrentResponse.AdditionalData is InternalCollapsingSpecGroup collapsingSpecGroup))
                {
                    return;
                }

                // Only the first CollapsingCounter rounds are added. For example, InitialWin 5,
                // counter 2 and round wins 3, 4, 9 give 5 + 3 + 4 = 12. A null InitialWin counts
                // as 0.
                double initialWin = collapsingSpecGroup.InitialWin ?? 0;
                double roundsWin = initialWin;
                if (collapsingSpecGroup.CollapsingCounter != 0)
                {
                    var rounds = collapsingSpecGroup.Groups.Take(collapsingSpecGroup.CollapsingCounter);
                    double sum = rounds.Sum(round => round.RoundWin);
                    roundsWin = initialWin + sum;
                }
                
                _game178TumbleWin.Value = roundsWin;
            });
        }

        public override AbstractIntervalAction EndFreeSpinsPopupSlotActions()
        {
            return new ParallelIntervalAction(
                GetTumbleWinAction(),
                base.EndFreeSpinsPopupSlotActions());
        }
    }
}
