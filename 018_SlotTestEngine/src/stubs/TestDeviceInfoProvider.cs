namespace SlotTestEngine.stubs
{
  using System.Threading.Tasks;
  using Solrivex.Common;
  using Solrivex.Common.Services;
  using Solrivex.Network.Api.Authorization.Dto;

  using Solrivex.Network.Api.Authorized.Dto;
  using Solrivex.Network.Api.Avatars.Dto;
  using Solrivex.Network.Api.AvatarUpload.Dto;
  using Solrivex.Network.Api.BackdoormunicationMessages.Dto;
  using Solrivex.Network.Api.BackdoorNotifications.Dto;
  using Solrivex.Network.Api.Ban.Dto;
  using Solrivex.Network.Api.Bonuses.Dto;
  using Solrivex.Network.Api.Challenges.Response;
  using Solrivex.Network.Api.Checks.Dto;
  using Solrivex.Network.Api.ClientTesting.Dto;
  using Solrivex.Network.Api.ChipsExchange.Dto;
  using Solrivex.Network.Api.Clients.Dto;
  using Solrivex.Network.Api.Common.Dto;
  using Solrivex.Network.Api.Common.TaskUid;
  using Solrivex.Network.Api.Contact.Dto;
  using Solrivex.Network.Api.Devices.Dto;
  using Solrivex.Network.Api.Devices.Response;
  using Solrivex.Network.Api.Devices.Webservice;
  using Solrivex.Network.Api.Events.Dto;
  using Solrivex.Network.Api.Events.Response;
  using Solrivex.Network.Api.Events.Webservice;
  using Solrivex.Network.Api.Exceptions;
  using Solrivex.Network.Api.ExtraButtonPopups.Dto;
  using Solrivex.Network.Api.ExtraButtonPopups.Response;
  using Solrivex.Network.Api.Facebook.Dto;
  using Solrivex.Network.Api.Friend.Dto;
  using Solrivex.Network.Api.Friend.Response;
  using Solrivex.Network.Api.Friend.Webservice;
  using Solrivex.Network.Api.Friends.Dto;
  using Solrivex.Network.Api.GameSessions.Dto;
  using Solrivex.Network.Api.Navigation.Dto;
  using Solrivex.Network.Api.Notifications.Dto;
  using Solrivex.Network.Api.Opening.Response;
  using Solrivex.Network.Api.Pocket.Dto;
  using Solrivex.Network.Api.Prices.Dto;
  using Solrivex.Network.Api.Prices.Response;
  using Solrivex.Network.Api.Prices.WebService;
  using Solrivex.Network.Api.Purchase.Dto;
  using Solrivex.Network.Api.Purchase.Response;
  using Solrivex.Network.Api.Purchase.Webservice;
  using Solrivex.Network.Api.Purchased.Dto;
  using Solrivex.Network.Api.RateUs.Dto;
  using Solrivex.Network.Api.Rateus.Dto;
  using Solrivex.Network.Api.RateUs.Response;
  using Solrivex.Network.Api.Session.Dto;
  using Solrivex.Network.Api.Settings.Dto;
  using Solrivex.Network.Api.Shealth.Dto;
  using Solrivex.Network.Api.SlotApi.Dto;
  using Solrivex.Network.Api.Slots.Dto;
  using Solrivex.Network.Api.Social.Dto;
  using Solrivex.Network.Api.PocketRemind.Response;
  using Solrivex.Network.Api.Strongbox.Dto;
  using Solrivex.Network.Api.SupportChat.Dto;
  using Solrivex.Network.Api.SusieEvents.Dto;
  using Solrivex.Network.Api.Tiers.Dto;
  using Solrivex.Network.Api.Updates.Dto;
  using Solrivex.Network.Api.Wallet.Dto;
  using Solrivex.Network.Api.PocketRemind.Dto;
  using Newtonsoft.Json;

  // ReSharper disable once CheckNamespace
  internal class TestDeviceInfoProvider : IDeviceInfoProvider
  {
    /// <summary>
    /// Fixed device details, so every test run authorizes as the same Android device and country.
    /// </summary>
    public Task<DeviceAuthorizationInfo> GetDeviceInfo()
    {
      // Any change here changes the identity each run reports when it authorizes.
      var devideInfo = new DeviceAuthorizationInfo()
      {
        AppVersion = "0.8.3",
        Platform = "android",
        Device = "Samsung",
        Os = "android",
        AdvertiserId = "AdvId_100051",
        UserCountry = "BY"
      };

      // Completes synchronously and never fails.
      return Task.FromResult(devideInfo);
    }

    /// <summary>
    /// Kept equal to the platform reported by GetDeviceInfo.
    /// </summary>
    public string ResPlatform
    {
      get
      {
        return "android";
      }
    }

    /// <summary>
    /// Fixed language, so results do not depend on the host locale.
    /// </summary>
    public string Language
    {
      get
      {
        return "en";
      }
    }
  }
}
