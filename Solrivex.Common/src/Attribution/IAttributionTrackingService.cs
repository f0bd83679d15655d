/*
 * Exposes a single awaitable step that initializes attribution tracking.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Attribution
{
    public interface IAttributionTrackingService
    {
        Task Initialize();
    }
}
