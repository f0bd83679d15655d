/*
 * Lets a component update a batch request it is given.
 */
using Solrivex.Network.Api.Batching.Dto;

namespace Solrivex.Common.Services
{
    public interface IBatchSupport
    {
        void UpdateBatchRequest(BatchRequest request);
    }
}
