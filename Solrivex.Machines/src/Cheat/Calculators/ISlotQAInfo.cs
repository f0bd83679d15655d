/*
 * Collects QA calculators and debug panel info providers through two registration methods.
 */
namespace Solrivex.Machines.Slots.Cheat.Calculators {
    public interface ISlotQAInfo {
        void RegisterCalculator(IQACalculator calculator);
        void RegisterDebugInfoProvider(IDebugPanelInfo debugInfo);
    }
}
