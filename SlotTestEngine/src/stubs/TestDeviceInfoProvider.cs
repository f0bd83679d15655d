/*
 * Supplies fixed device data for tests. Authorization info comes back as an already finished task,
 * and the platform and language are constant strings.
 */
namespace SlotTestEngine.stubs
{
  using System.Threading.Tasks;
  using Solrivex.Common;
  using Solrivex.Common.Services;
  using Solrivex.Network.Api.Authorization.Dto;

  using Solrivex.Network.Api.Common.Dto;
  using Solrivex.Network.Api.Slots.Dto;
  using Newtonsoft.Json;

  // ReSharper disable once CheckNamespace
  internal class TestDeviceInfoProvider : IDeviceInfoProvider
  {
    /// <summary>
    /// A new DeviceAuthorizationInfo is built on every call, so a caller that changes one cannot
    /// affect later results.
    /// </summary>
    public Task<DeviceAuthorizationInfo> GetDeviceInfo()
    {
      var devideInfo = new DeviceAuthorizationInfo()
      {
        AppVersion = "0.8.3",
        Platform = "android",
        Device = "Samsung",
        Os = "android",
        AdvertiserId = "AdvId_100051",
        UserCountry = "BY"
      };

      return Task.FromResult(devideInfo);
    }

    public string ResPlatform
    {
      get
      {
        return "android";
      }
    }

    public string Language
    {
      get
      {
        return "en";
      }
    }
  }
}
