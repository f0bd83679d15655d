/*
 * Slot session whose total bet is the per-line bet times the current line count. It uses the same
 * product to decide whether any configured bet fits the user's balance.
 */
using System.Linq;
using Pulse;
using reelengine.pcl;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common
{
    public class ModularSlotSession : SlotSession
    {
        private readonly BaseModularSlotGame _modularSlotGame;
        private readonly IModularSlotMachineInfo _modularSlotInfo;
        public IModularSlotMachineInfo ModularMachineInfo { get { return _modularSlotInfo; } }
        /// <summary>
        /// Line count used in every bet product here; it returns CurrentLine unchanged.
        /// </summary>
        private int MaxLinesWithModules
        {
            get
            {
                return CurrentLine;
            }
        }

        public ModularSlotSession(IModularSlotMachineInfo slotInfo, ServiceContainer container, string gameId)
            : base(slotInfo, container, gameId)
        {
            _modularSlotGame = container.GetService<ISlotGame>() as BaseModularSlotGame;
            _modularSlotInfo = slotInfo;
            UpdateTotalBet();
        }

        /// <summary>
        /// Takes the base calculation while _modularSlotInfo is null, which holds for any call made
        /// before this constructor assigns it. Example: a bet of 5 on 20 lines gives a total of
        /// 100.
        /// </summary>
        protected override void UpdateTotalBet()
        {
            if (_modularSlotInfo != null)
                _totalBet = CurrentBet.Bet * MaxLinesWithModules;
            else
                base.UpdateTotalBet();
        }

        public override bool SetMaxAvailableBet(bool userTriggered)
        {
            // Example: with a balance of 150, 20 lines and bets of 5 and 10, only 5×20=100 fits.
            // SetMaxBet then runs and the method returns true; with no affordable bet it returns
            // false and leaves the bet alone.
            var betsToCalculate = MachinesInfo.Bets.Where(d => d.Bet * MaxLinesWithModules <= _userInfoHolder.User.Balance);
            if (betsToCalculate.Any())
            {
                SetMaxBet(userTriggered);
                return true;
            }

            return false;
        }
    }
}
