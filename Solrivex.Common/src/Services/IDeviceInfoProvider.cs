/*
 * Gathers device details used for authorization and exposes the resource platform and language
 * strings.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Authorization.Dto;

namespace Solrivex.Common.Services
{
    public interface IDeviceInfoProvider
    {
        Task<DeviceAuthorizationInfo> GetDeviceInfo();
        string ResPlatform { get; }

        string Language { get; }
    }
}
