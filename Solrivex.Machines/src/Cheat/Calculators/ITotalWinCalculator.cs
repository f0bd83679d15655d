/*
 * Tracks wins across a slot's spin lifecycle. Callers signal slot start, spin requests, collapses,
 * bonus wins and completed spins or respins, and read the result as QA text lines along with a
 * dirty flag. Calculation services and win-line calculators plug in by registration.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices;
using Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator;

namespace Solrivex.Machines.Slots.Cheat.Calculators {
    public interface ITotalWinCalculator {
        void OnBonus(long bonusWin, long additionalWin = 0, bool isFullWin = false);
        void OnSlotStarted();
        void OnSpinRequest();
        void OnCollapse();
        void OnSpinRequestCompleted();
        void OnRespinRequestCompleted();

        IEnumerable<string> GetQAData();

        bool IsDirty { get;}

        void RegisterCalculationService(ICalculationService service);
        void RegisterWinLineCalculationService(IWinLineCalculator winLineCalculator);
    }
}
