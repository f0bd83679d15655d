/*
 * Keeps the list of active controllers, using the list object itself as the lock; readers get a
 * copy, so they can iterate while others register or unregister.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Common.Controllers
{
    public class ControllerRegistry : IControllerRegistry
    {
        private readonly List<IController> _activeControllers = new List<IController>();

        public List<IController> GetActiveControllers()
        {
            lock (_activeControllers)
            {
                return _activeControllers.ToList();
            }
        }

        public void RegisterController(IController controller)
        {
            lock (_activeControllers)
            {
                _activeControllers.Add(controller);
            }
        }

        public void UnregisterController(IController controller)
        {
            lock (_activeControllers)
            {
                // Only the first matching entry is removed, so a controller registered twice needs
                // two unregister calls.
                _activeControllers.Remove(controller);
            }
        }
    }
}
