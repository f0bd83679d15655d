/*
 * Turns a batch request into a string-to-string dictionary, asynchronously.
 */
using Solrivex.Network.Api.Batching.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Features.RequestBatching
{
    public interface IRequestBatchingService
    {
        Task<Dictionary<string, string>> GetBatchInfo(BatchRequest request);
    }
}
