/*
 * Declares a single parameterless entry point that runs a QA cheat.
 */
namespace Solrivex.Machines.Slots.Cheat {
    public interface IQaCheatComponent {
        void RunCheat();
    }
}
