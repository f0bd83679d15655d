/*
 * Extends the free-spins bonus provider so that, after the base bookkeeping, the bonus win is used
 * as the number of free spins awarded and the free spins are named after the bonus type.
 */
using System.Linq;
using Pulse;


namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    public class BonusGameWithFreeSpinsAsBonusWinProvider : BonusGameWithFreeSpinsProvider
    {
        public BonusGameWithFreeSpinsAsBonusWinProvider(ServiceContainer container, bool hideSlot = true,
            bool hideHud = true, bool needSharing = true, params string[] fsTypes) : base(container, hideSlot, hideHud, null, needSharing, fsTypes)
        { }

        protected override void ProcessBonusResults()
        {
            base.ProcessBonusResults();
            // The base has already counted the free-spins button's value; the bonus win takes its
            // place.
            var fsButton = BonusGame.BonusResponse.currentRound.selectedButtons?.FirstOrDefault(button => _fsTypes.Contains(button.type));

            StateMachine.CurrentResponse.FreeSpinsInfo.Name = BonusGame.BonusResponse.BonusType;
            StateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded = (int) BonusGame.FinishedArgs.BonusWin;
            // Example: the base added a button value of 10 and the bonus win is 15, so Count grows
            // by 5 more, 15 in all; with no free-spins button nothing is subtracted.
            StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count += (int) BonusGame.FinishedArgs.BonusWin - (fsButton?.value ?? 0);
        }
    }
}
