/*
 * Controller lifecycle: two state flags, four async steps and a scene Node as its view.
 */
using System.Threading.Tasks;
using Pulse.Scene;

namespace Solrivex.Common.Controllers
{
    public interface IController
    {
        bool IsInitialized { get; }
        bool IsStarted { get; }


        Task Initialize();
        Task Start();
        Task Stop();
        Task AfterHide();

        Node ViewNode { get; }

    }
}
