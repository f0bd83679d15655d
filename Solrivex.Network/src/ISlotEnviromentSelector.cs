/*
 * Development helper that initializes asynchronously, returning an int, and maps a request DTO and
 * ServiceAddress to the ServiceAddress to use.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api
{
    public interface ISlotEnviromentSelector
    {
        Task<int> InitAsync();
        ServiceAddress GetDevelopmentAddress(BaseRequest requestDto, ServiceAddress address);
    }
}
