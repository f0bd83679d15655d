/*
 * Loads map item and gift box scenes by name from the feature items archive, fetching the content
 * manager on every call. For example, map 2 item 5 loads map_2_item_5.scene. Both methods return
 * null when no content manager is available.
 */
using Solrivex.Common.Resources;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.ViewFactory
{
    public class CandylandMagicViewFactory : ICandylandMagicViewFactory
    {
        private readonly IResourceManager _resourceManager;

        private IHierarchicContentManager ContentManager => _resourceManager.GetContentManager(CandylandMagicFeature.FeatureItemsResourcePath);

        public CandylandMagicViewFactory(IResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        public Node CreateItem(int mapIndex, int itemIndex)
        {
            return ContentManager?.Load<Node>($"map_{mapIndex}_item_{itemIndex}.scene");
        }

        public Node CreateGiftBox(int itemIndex)
        {
            return ContentManager?.Load<Node>($"giftBox_{itemIndex}.scene");
        }
    }
}
