/*
 * Scene loader that ignores the scene type and item type and returns the TView that the view
 * factory creates.
 */
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.Features.Common.MarketingResources
{
    public class TypedSceneLoader<TView> : ISceneLoader where TView : Node
    {
        private readonly IViewFactory _viewFactory;

        public TypedSceneLoader(IViewFactory viewFactory)
        {
            _viewFactory = viewFactory;
        }
        
        public Node LoadScene(string sceneType, string itemType)
        {
            return _viewFactory.CreateView<TView>(null);
        }
    }
}
