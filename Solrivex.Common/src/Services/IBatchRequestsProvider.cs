/*
 * Creates batch requests, updates batch info from them, and looks up typed responses by service
 * address.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Batching.Dto;

namespace Solrivex.Common.Services
{
    public interface IBatchRequestsProvider
    {
        /// <summary>
        /// The out flag tells a missing response apart from a found one, since T is a reference
        /// type and a null result alone cannot show which case happened.
        /// </summary>
        T TryGetDtoResponse<T>(ServiceAddress address, out bool responseFound) where T : class;

        BatchRequest InitBatchRequest();

        Task UpdateBatchInfo(BatchRequest request);
    }
}
