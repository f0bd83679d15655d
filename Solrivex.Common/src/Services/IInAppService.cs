using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Server-driven in-app messages and banners, with their seen and closed state.
    /// </summary>
    public interface IInAppService
    {
        /// <summary>
        /// Maybe is empty when the list could not be fetched.
        /// </summary>
        Task<Maybe<InAppMessageResponse>> ListInApps();
        Task UpdateUserLastSeenInApp(int inAppId);
        Task<AdsBannerResponse> ListAdsBanners();

        /// <summary>
        /// Get last seen inapp id
        /// </summary>
        /// <param name="refresh">If it is true inapps will be fetched and rewrited from server</param>
        Task<List<int>> GetLastSeenInapps(bool refresh);
        /// <summary>
        /// Overwrites the stored seen-ids list with inappIds.
        /// </summary>
        Task SaveLastSeenInapps(List<int> inappIds);
        Task UpdateUserAlreadySeenInApp(int inAppId);

        /// <summary>
        /// Closed ids are kept so closed messages are not shown again.
        /// </summary>
        Task SaveClosedInapps(List<int> inappIds);
        Task<List<int>> GetClosedInapps(bool refresh);

        /// <summary>
        /// Config ids of purchase-continue offers the user closed.
        /// </summary>
        Task<List<int>> GetClosedPurchaseContinueConfigIds();
        Task SaveClosedPurchaseContinueConfigIds(List<int> configIds);

        /// <summary>
        /// Stores user-edited values for the given message.
        /// </summary>
        Task SaveEditableParams(InAppMessageDTO inAppMessage, Dictionary<string, string> editableParams);
    }
}
