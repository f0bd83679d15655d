/*
 * Lets a type build its own view as a scene Node.
 */
using Pulse.Scene;

namespace Solrivex.Common.Controllers
{
    public interface ICustomViewCreator
    {
        Node CreateView();
    }
}
