/*
 * Declares a registry of scene loaders keyed by SceneLoaderKey, configurable by loader type,
 * instance, naming convention or a scene name generator, plus display type configs; lookups by
 * scene type and item type return a loader or a loaded default scene.
 */
using Pulse.Scene;
namespace Solrivex.Features.Common.MarketingResources
{
    public interface IDefaultSceneLoaderConfiguration : INamingConventionSupport
    {
        void ConfigureTypedLoader<TLoader>(SceneLoaderKey key) where TLoader: ISceneLoader;
        void ConfigureLoader(SceneLoaderKey key, ISceneLoader loader);
        void ConfigureNamingConventionLoader(SceneLoaderKey key, string resourcePath);
        void ConfigureSceneNameGeneratorLoader(SceneLoaderKey key, string resourcePath, System.Func<string,string, string> sceneNameGenerator);
        void ConfigureDisplayTypeLoader(DisplayTypeLoaderKey key, DisplayTypeLoaderConfig config);
        ISceneLoader GetLoader(string sceneType, string itemType);
        Node LoadDefaultScene(string sceneType, string itemType);
        DisplayTypeLoaderConfig GetDisplayTypeConfig(DisplayTypeLoaderKey key);
    }
}
