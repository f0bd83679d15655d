/*
 * Adds balance updaters to a registry and removes them from it.
 */
namespace Solrivex.Common.Services
{
    public interface IBalanceUpdaterRegistrator
    {
        void Register(IBalanceUpdater updater);
        void Unregister(IBalanceUpdater updater);
    }
}
