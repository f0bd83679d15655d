/*
 * Gives a fixed stand-alone answer to every authorization query, so nothing is kept between calls
 * and the order of calls does not matter.
 */
using System;
using Solrivex.Common.Services;

namespace SlotSimulator.Android
{
    /// <summary>
    /// Stand-alone authorization with no stored key. Setting and removing do nothing, and reads
    /// return null or fixed values.
    /// </summary>
    public class EmptyAuthorizationHolder : IAuthorizationHolder
    {
        /// <summary>
        /// Returns null rather than a stored key, so callers must handle the missing case.
        /// </summary>
        public StoredAuthorization GetAuthorizationKey()
        {
            return null;
        }

        public void RemoveAuthorizationKey()
        {
        }

        public void SetAuthorization(DeviceAuthorizationResult authorization)
        {
        }

        public void ResetFirstAuth()
        {
        }

        public DeviceAuthorizationResult GetAutorizationResult()
        {
            return null;
        }

        /// <summary>
        /// True, paired with IsFirstLogin being false, describes a stand-alone session that is
        /// never a first login.
        /// </summary>
        public bool IsStandAlone
        {
            get { return true; }
        }

        public bool IsFirstLogin
        {
            get { return false; }
        }

        public bool IsFacebook => false;

        public bool IsFirstGameSession => false;

        public string PlatformId => null;

        public string AuthId
        {
            get { return null; }
        }

        /// <summary>
        /// No member here assigns UserId, so it reads as null.
        /// </summary>
        public string UserId { get; private set; }

        public event Action AuthorizationChanged;
    }
}
