/*
 * Performs a strategy on a context. Because TContext is contravariant, a strategy written for a
 * base context can be used where a derived context is expected.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable {
    internal interface IActionNodeStrategy<in TContext>
    {
        void PerformStrategy(TContext context);
    }
}
