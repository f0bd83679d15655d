/*
 * Loads feature item scenes from the feature items archive by file-naming convention. Returns null
 * when no content manager is available.
 */
using Pulse.Scene;
using Solrivex.Common.Resources;

namespace Solrivex.FeaturePlugins.XmasMagic.ViewFactory
{
    public class XmasMagicViewFactory : IXmasMagicViewFactory
    {
        /// <summary>
        /// Looked up on every access rather than cached.
        /// </summary>
        private Pulse.Content.IHierarchicContentManager ContentManager =>
            _resourceManager.GetContentManager(XmasMagicFeature.FeatureItemsResourcePath);

        private readonly IResourceManager _resourceManager;

        public XmasMagicViewFactory(IResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        public Node CreateItem(int mapIndex, int itemIndex)
        {
            // For example, mapIndex 2 and itemIndex 5 load map_2_item_5.scene.
            return ContentManager?.Load<Node>($"map_{mapIndex}_item_{itemIndex}.scene");
        }

        public Node CreateGiftBox(int itemIndex)
        {
            return ContentManager?.Load<Node>($"giftBox_{itemIndex}.scene");
        }
    }
}
