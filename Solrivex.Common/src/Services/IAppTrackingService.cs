using System;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Solrivex.Common.Services
{
    /// <summary>
    ///     Service used to handle the ATT status.
    /// </summary>
    public interface IAppTrackingService
    {
        /// <summary>
        ///     Will request the ATT permission to use IDFA on iOS.
        /// </summary>
        /// <returns>The result.</returns>
        Task<AppTrackingResultEnum> RequestAccessForTracking();

        /// <summary>
        ///     Gets the current ATT status.
        /// </summary>
        AppTrackingResultEnum CurrentStatus { get; }

        /// <summary>
        /// False until tracking permission may be requested; WaitTillCanRequestIDFARequest
        /// completes once it is true.
        /// </summary>
        bool CanRequestIDFARequest { get; }

        Task WaitTillCanRequestIDFARequest();

        /// <summary>
        /// Raised when the status changes.
        /// </summary>
        event EventHandler<AppTrackingResultEnum> AppTrackingStatusChanged;
    }

    /// <summary>
    /// Numeric values match the iOS tracking authorization status codes; keep them unchanged.
    /// </summary>
    public enum AppTrackingResultEnum
    {
        /// <summary>
        /// User has not made a choice yet.
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// User has denied tracking.
        /// </summary>
        DENIED = 1,

        /// <summary>
        /// User's device set to restricted tracking like MDM, parental permissions, shared iPad.
        /// </summary>
        RESTRICTED = 2,

        /// <summary>
        /// User has allowed tracking.
        /// </summary>
        AUTHORIZED = 3
    }
}
