/*
 * At the end of free spins, adds the free-spins total to the total win display, passing the
 * free-spins total, the response's overall TotalWin and 600. It skips this when collapsing group
 * data is present, when the group is "freeRespin", or when a "free" group is only switching
 * groups.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using MetroLog;
using MetroLog.Layouts;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    internal class Game94TotalWinMachineListener : TotalWinMachineListener
    {
        public Game94TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController) { }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            var groupCollapsingInfo = current.AdditionalData as InternalCollapsingSpecGroup;
            if (groupCollapsingInfo == null)
            {
                if (current.FreeSpinsInfo.Name != "freeRespin" &&
                     !(current.FreeSpinsInfo.Name == "free" && current.FreeSpinsInfo.Event == "groupSwitched"))
                {
                    _totalWinController.AddTotalWin((long)current.FreeSpinsInfo.TotalWin, current.TotalWin,
                    600);

                }
            }
        }
    }
}
