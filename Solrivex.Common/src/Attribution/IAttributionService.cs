/*
 * Runs attribution setup: it takes a store parameter, starts initialization, exposes an awaitable
 * AttributionInfoResponse task, and loads token attribution data for a user id.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Attribution
{
    public interface IAttributionService
    {    
        void SetStoreParameter(string parameter);

        Task<AttributionInfoResponse> StartInitialization();
        Task<AttributionInfoResponse> InitializationTask { get; }

        Task InitializeSpiralTokenAttributionInfo(string userId);
        AttributionUserInfoResponseDTO SpiralTokenAttributionInfo { get; }
    }
}
