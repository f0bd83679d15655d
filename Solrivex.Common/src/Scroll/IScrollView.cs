/*
 * Pairs a factory for child nodes with a scroll view that takes a model, contravariant in its
 * type, and reports a default size.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.Common.Scroll
{
    public interface IChildViewProvider<TChild> where TChild : Node
    {
        TChild CreateChildView();
    }

    public interface IScrollView<in TModel>
    {
        void SetModel(TModel model);
        Size DefaultSize { get; }
    }
}
