/*
 * Defines a QA calculator with an initialisation step that reports its output as text lines.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Cheat.Calculators {
    public interface IQACalculator {
        void Init();
        List<string> GetLines();
    }
}
