using Solrivex.Common.Operations;
using Solrivex.Shared.Utils;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Features.Privacy.Services
{
    /// <summary>
    /// Description values are the keys the server uses; DeviceInfo is sent as "general".
    /// </summary>
    public enum ConsentType
    {
        [Description("general")]
        DeviceInfo,
        [Description("facebook")]
        Facebook,
        [Description("email")]
        Email
    }

    /// <summary>
    /// Accepted and Declined use upper-case wire values while Unknown uses lower case, and the
    /// strings must match the server exactly.
    /// </summary>
    public enum ConsentState
    {
        [Description("ACCEPTED")]
        Accepted,
        [Description("DECLINED")]
        Declined,
        [Description("unknown")]
        Unknown
    }

    public interface IPrivacyService
    {
        Task<bool> CheckConsents(params ConsentType[] consentTypes);
        /// <summary>
        /// Required consents must be approved, while proposed ones are only offered; allowClose
        /// lets the user dismiss the popup.
        /// </summary>
        Task<List<ConsentType>> ApproveConsentsIfNeeded(ConsentType[] requiredConsents, ConsentType[] proposedConsents, IOperationContext context = null, bool allowClose = false);
        Task LogoutFromFacebook();
        Task SawConsents(ConsentType[] types);
        Task ApproveEmailConsentsIfNeeded();
        /// <summary>
        /// Forgets the choices made in this session, so the next login asks again for what the
        /// server does not hold as approved.
        /// </summary>
        void ResetConsent();
    }
}
