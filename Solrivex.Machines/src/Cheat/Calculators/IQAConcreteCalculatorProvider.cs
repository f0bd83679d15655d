/*
 * Builds a total-win calculator for a given slot session, using the service container it is
 * passed.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;

namespace Solrivex.Machines.Slots.Cheat.Calculators {
    public interface IQAConcreteCalculatorProvider {
        ITotalWinCalculator GetCalculator(SlotSession currentSlotSession, ServiceContainer container);
    }
}
