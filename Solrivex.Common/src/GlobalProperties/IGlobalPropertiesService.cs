/*
 * Starts loading global properties, exposes an initialization task, and returns the response.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.GlobalProperties
{    
    public interface IGlobalPropertiesService
    {
        Task StartInitialization();

        Task InitializationTask { get; }

        GlobalPropertiesResponse GetResponse();
    }
}
