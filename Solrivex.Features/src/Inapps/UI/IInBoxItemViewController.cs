/*
 * Declares a synchronous Initialize, awaitable Start and Stop, and Shown and Closed events for an
 * inbox item.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.Inapps.UI
{
    public interface IInBoxItemViewController
    {
        void Initialize();
        Task Start();
        Task Stop();

        event System.Action Shown;
        event System.Action Closed;
    }
}
