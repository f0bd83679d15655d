/*
 * Adds a typed View; because TView is covariant, controllers of Node subclasses convert upward.
 */
using Pulse.Scene;

namespace Solrivex.Common.Controllers
{
    public interface IController<out TView>: IController
        where TView : Pulse.Scene.Node
    {
        TView View { get; }
    }
}
