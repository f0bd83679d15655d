/*
 * Asynchronous callback given the service, address, request and response of a request.
 * BaseApiService receives one through the AdvertisementApiService constructor.
 */
using System.Threading.Tasks;

namespace Solrivex.Network.Api
{
    public interface IRequestNotifier
    {
        Task OnRequest<TRequest, TResponse>(BaseApiService service, ServiceAddress address, TRequest request, TResponse response);
    }
}
