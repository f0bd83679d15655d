/*
 * Creates deep links for invites and social gifts. Social-gift links come back either as a URL
 * string or as a LinkParams object. A separate call reads the parameters of an existing URL back
 * as a dictionary, with a retry count that defaults to 1.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Service to create deep links with dynamic link provider.
    /// </summary>
    public interface IDeepLinkCreator
    {
        Task<string> CreateForInvite(string image, string title, string description, string trackerId);

        Task<string> CreateForSocialGift(string sharingType, string giftToken, string picture, string title, string description);
        Task<LinkParams> CreateForSocialGiftGetParams(string sharingType, string giftToken, string picture, string title, string description);

        Task<Dictionary<string, object>> GetLinkParams(string url, int retry = 1);
    }
}
