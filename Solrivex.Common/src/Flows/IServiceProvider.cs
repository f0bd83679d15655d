/*
 * Checks for and provides services of a class type; distinct from System.IServiceProvider.
 */
namespace Solrivex.Common.Flows
{
    public interface IServiceProvider
    {
        bool Provides<TService>() where TService : class;
        TService Provide<TService>() where TService : class;
    }
}
