/*
 * Predicate that tests whether a ServiceAddress matches.
 */
namespace Solrivex.Network.Api
{
    public interface IServiceAddressCondition
    {
        bool IsAdressMatch(ServiceAddress address);
    }
}
