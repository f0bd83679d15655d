/*
 * Tracks controllers through register and unregister calls and returns the active ones as a List.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Controllers
{
    public interface IControllerRegistry
    {
        List<IController> GetActiveControllers();
        void RegisterController(IController controller);
        void UnregisterController(IController controller);
    }
}
