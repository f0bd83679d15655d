/*
 * Holds the current device authorization. It reads, sets and removes the stored result and key,
 * and exposes flags for the login context, the auth, user and platform ids, and an event for
 * authorization changes.
 */
using System;

namespace Solrivex.Common.Services
{
    public interface IAuthorizationHolder
    {
        DeviceAuthorizationResult GetAutorizationResult();
        StoredAuthorization GetAuthorizationKey();
        void RemoveAuthorizationKey();
        void SetAuthorization(DeviceAuthorizationResult authorization);
        void ResetFirstAuth();
        bool IsStandAlone { get; }
        bool IsFacebook { get; }
        bool IsFirstLogin { get; }
        bool IsFirstGameSession { get; }
        string AuthId { get; }
        string UserId { get; }
        event Action AuthorizationChanged;
        string PlatformId { get; }
    }
}
