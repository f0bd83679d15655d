/*
 * Updates the free-spin logo counters from the current response. In regular free spins one counter
 * shows the free group's count. During gift spins, both the free counter and the gift counter are
 * set.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    class Game81FreeSpinsLogoController : FreeSpinsLogoController
    {
        public Game81FreeSpinsLogoController(Game81FreeSpinsLogoView view, ServiceContainer container)
            : base(view, container)
        {
        }
        
        public override void UpdateFreeSpinCount()
        {
            // common freespins
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free")
            {
                // Shows the current group's count, with a null count shown as 0.
                View.SetFreeSpinsCounter(StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault());
            }
            // gift spins
            else
            {
                // During gift spins, the free counter comes from the "free" group in the group
                // list, if present. The gift counter then receives the current group's count and a
                // flag that is true only for a "restore" event.
                var freeSpinsGroup = StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "free");
                if (freeSpinsGroup != null)
                {
                    int count = freeSpinsGroup.Count.GetValueOrDefault(); 
                    // A zero or missing count is displayed as 1; for example, a free group with
                    // count 0 shows 1.
                    View.SetFreeSpinsCounter(count != 0 ? count : 1);
                }

                (View as Game81FreeSpinsLogoView).SetGiftSpinsCounter(StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault(), StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event=="restore");
            }
        }
    }
}
