/*
 * Loads a scene Node for a given scene type and item type.
 */
using Pulse.Scene;

namespace Solrivex.Features.Common.MarketingResources
{
    public interface ISceneLoader
    {
        Node LoadScene(string sceneType, string itemType);
    }
}
