/*
 * Adjusts the footer total-win display around free spins. At the end of free spins it skips adding
 * the free-spins total for collapsing spins, respins and group switches into "free" or the mermaid
 * map. After the begin popup it hides the view only when free spins start or a respin switches
 * back into the mermaid map.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    internal class Game99TotalWinMachineListener : TotalWinMachineListener
    {
		public Game99TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
		{
		}

		public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
			var collapsingGroup = current.AdditionalData as InternalCollapsingSpecGroup;
			if (collapsingGroup == null)
				if (current.IsFreeSpins && current.FreeSpinsInfo.Name != "freeRespin" && !(current.FreeSpinsInfo.Name == "free" && current.FreeSpinsInfo.Event == "groupSwitched") && !(current.FreeSpinsInfo.Name == "freeSpinsMermaidMap" && current.FreeSpinsInfo.Event == "groupSwitched"))
				{
					_totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
				}
		}

		public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
		{
			if (current.IsFreeSpins && (current.FreeSpinsInfo.Event == "started" || (current.FreeSpinsInfo.Event == "groupSwitched" && current.FreeSpinsInfo.Name == "freeSpinsMermaidMap" && previous.FreeSpinsInfo.Name == "freeRespin")))
			{
				_totalWinController.HideView();
			}
			// Win state is reset on every popup exit, whatever the condition above decides.
			_totalWinController.ResetWinState();
		}

		public override void OnBeginBonusEntered(ISpinResponse current, ISpinResponse previous)
		{
			_totalWinController.ShowTotalWin(current.TotalWin, 600);
		}
	}
}
