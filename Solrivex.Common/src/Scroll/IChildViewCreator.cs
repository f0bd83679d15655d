/*
 * Covariant source of child scene nodes, typed to a Node subclass.
 */
using Pulse.Scene;

namespace Solrivex.Common.Scroll
{
    public interface IChildViewCreator<out TView> where TView : Node
    {
        TView GetChildView();
    }
}
