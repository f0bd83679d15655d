/*
 * Authorization entry points: by key, by local device, by social login and by a full key plus JWT.
 * The local-device and social forms each have an overload that takes a selected user, and each
 * entry point returns a device authorization result. It also covers updating social authorization,
 * special client config, advertiser tracking and user deletion. A shared semaphore and a
 * replaceable authorization function let callers coordinate and redirect how authorization
 * requests are served.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Network.Api.Authorization.Dto;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Authorisation services
    /// </summary>
    public interface IAuthorizationService
    {
        /// <summary>
        /// The replacement takes an AuthorizeRequest and returns a DeviceAuthorizationResult, the
        /// same signature as SlotAuthorizationFunc and LightWeightAuthorizationFunc below. Any of
        /// those can therefore be passed in.
        /// </summary>
        IDisposable OverrideAuthorizationFunction(Func<AuthorizeRequest, Task<DeviceAuthorizationResult>> authorizationFunc);

        /// <summary>
        /// The SemaphoreSlim is exposed as a shared gate. Each caller that waits on it must release
        /// it afterwards, or later waiters stay blocked.
        /// </summary>
        SemaphoreSlim AuthSemaphore { get; }

        Task<DeviceAuthorizationResult> AuthorizeByKey(string key);
        Task<DeviceAuthorizationResult> AuthorizeDeviceLocal();
        Task<DeviceAuthorizationResult> AuthorizeDeviceLocal(string selectedUser);
        Task<DeviceAuthorizationResult> AuthorizeSocial(SocialAuthorizationInfo socialInfo);
        Task<DeviceAuthorizationResult> AuthorizeSocial(SocialAuthorizationInfo socialInfo, string selectedUser);
        Task<string> UpdateSocialAuthorization(UpdateSocialAuthorizationRequest request);
        Task<ClientConfigResponse> GetSpecialClientConfigProperties();
        /// <summary>
        /// socialInfo defaults to null, so a key and a JWT are enough to call this.
        /// </summary>
        Task<DeviceAuthorizationResult> AuthorizeByKeyFull(string key, string jwt, SocialAuthorizationInfo socialInfo = null);
        Task<DeviceAuthorizationResult> SlotAuthorizationFunc(AuthorizeRequest request);
        Task<DeviceAuthorizationResult> LightWeightAuthorizationFunc(AuthorizeRequest request);
        Task<string> TrackAdvertiser(string advertiserId);
        Task<string> DeleteUser();
    }
}
