/*
 * Wraps the outcome of three kinds of authorization response, built only through static factories
 * since the constructor is private. A non-null Session in the info DTO decides success: success
 * copies session, key, JWT and config properties, while failure leaves those null and records a
 * UserAmbiguity of the new and previous user. The lightweight factory sets IsLeightWeight on both
 * outcomes and carries policy content; the slot factory carries the lobby config as PatchInfo.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Common.Services
{
    public class DeviceAuthorizationResult
    {
        private DeviceAuthorizationResult(AuthorizationInfoDTO info, bool success, string session, string authorizationKey, string jwt, UserAmbiguity userAmbiguity, List<ClientConfigPropertyDTO> clientConfigProperties)
        {
            Info = info;
            Success = success;
            Session = session;
            AuthorizationKey = authorizationKey;
            Jwt = jwt;
            UserAmbiguity = userAmbiguity;
            ClientConfigProperties = clientConfigProperties;
        }

        /// <summary>
        /// Info must not be null here, since Session is read without a check; a failed result still
        /// carries the response's config properties.
        /// </summary>
        public static DeviceAuthorizationResult FromApiResponse(AuthorizationInfoDTO info)
        {
            if (info.Session != null)
            {
                return new DeviceAuthorizationResult(info, true, info.Session, info.AuthorizationKey, info.Jwt, null, info.ClientConfigProperties)
                {AuthorizationType = info.AuthorizationType};
            }

            return new DeviceAuthorizationResult(info, false, null, null, null, new UserAmbiguity(info.NewUser, info.PreviousUser), info.ClientConfigProperties)
            {AuthorizationType = info.AuthorizationType};
        }

        /// <summary>
        /// Content configs and states are copied only on success; a failed lightweight result has
        /// both null.
        /// </summary>
        public static DeviceAuthorizationResult FromLightWeightAuthorizationResponse(LightWeightSlotAuthorizationResponse response)
        {
            var info = response.AuthorizationInfo;
            if (info != null && info.Session != null)
            {
                return new DeviceAuthorizationResult(info, true, info.Session, info.AuthorizationKey, info.Jwt, null, info.ClientConfigProperties)
                {
                    AuthorizationType = info.AuthorizationType,
                    ContentConfigs = response.ContentConfigs,
                    ContentStates = response.ContentStates,
                    IsLeightWeight = true
                };
            }

            // Reached also when info is null, in which case no user ambiguity is reported.
            return new DeviceAuthorizationResult(info, false, null, null, null, info == null ? null : new UserAmbiguity(info.NewUser, info.PreviousUser), info?.ClientConfigProperties)
                   {AuthorizationType = info?.AuthorizationType, IsLeightWeight = true};
        }
        
        public List<PolicyContentStateDTO> ContentStates { get; set; }
        public List<PolicyContentDTO> ContentConfigs { get; set; }

        /// <summary>
        /// PatchInfo is set only on success; a null AuthorizationInfo yields a failed result whose
        /// Info, ambiguity, type and properties are all null.
        /// </summary>
        public static DeviceAuthorizationResult FromSlotAuthorizationResponse(SlotAuthorizationResponse response)
        {
            var info = response.AuthorizationInfo;
            if (info != null && info.Session != null)
            {
                return new DeviceAuthorizationResult(info, true, info.Session, info.AuthorizationKey, info.Jwt, null, info.ClientConfigProperties)
                {AuthorizationType = info.AuthorizationType, PatchInfo = response.SlotGameLobbyConfig};
            }

            return new DeviceAuthorizationResult(info, false, null, null, null, info == null ? null : new UserAmbiguity(info.NewUser, info.PreviousUser), info?.ClientConfigProperties)
            {AuthorizationType = info?.AuthorizationType};
        }

        /// <summary>
        /// Kept on both outcomes; AuthorizationHolder reads FirstAuth, UserId, AuthId and
        /// PlatformId from it.
        /// </summary>
        public AuthorizationInfoDTO Info { get; private set; }

        public bool Success { get; private set; }
        public string Session { get; private set; }
        public string AuthorizationKey { get; private set; }
        public string Jwt { get; private set; }
        public UserAmbiguity UserAmbiguity { get; private set; }
        public string AuthorizationType { get; private set; }
        public GameLobbyConfigResponse PatchInfo { get; private set; }

        public List<ClientConfigPropertyDTO> ClientConfigProperties { get; private set; }
        /// <summary>
        /// Publicly settable, unlike the factory-set fields; AuthorizationHolder uses it to choose
        /// between persisting the key and holding it only in memory.
        /// </summary>
        public bool IsLeightWeight { get; set; }
    }
}
