/*
 * Checks that a custom splash scene and its coin scene both load and that the splash scene holds
 * five required nodes. Each missing node is logged and the check goes on, so one run reports every
 * gap; the result is true only when both scenes load and all five nodes are found. Each loaded
 * scene is disposed once it has been checked.
 */
using MetroLog;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Common
{
    public static class SplashSceneValidator
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SplashSceneValidator));

        public static bool ValidateSplashScene(IContentManager contentManager, string sceneName, string coinSceneName)
        {
            var scene = contentManager.Load<Pulse.Scene.Node>(sceneName);
            var isError = false;
            
            // A missing splash scene stops the check here, without loading the coin scene, since
            // there are no nodes to look for.
            if (scene == null)
            {
                Log.Error($"Custom splash scene not found: {sceneName}");
                return false;
            }
            
            var stages = scene.FindById("LoaderStates");
            
            if (stages == null)
            {
                Log.Error($"Custom splash scene: node not found LoaderStates");
                isError = true;
            }

            var progressBar = scene.BfSearch<ProgressBarNode>("Preloader");

            if (progressBar == null)
            {
                Log.Error($"Custom splash scene: node not found Preloader");
                isError = true;
            }

            var logo = scene.FindById("start_holder");

            if (logo == null)
            {
                Log.Error($"Custom splash scene: node not found start_holder");
                isError = true;
            }

            var menu = scene.FindById("end_holder");

            if (menu == null)
            {
                Log.Error($"Custom splash scene: node not found end_holder");
                isError = true;
            }
            
            var coinText = scene.FindById<Pulse.Scene.MultilineTextRendererNode>("CoinCount");

            if (coinText == null)
            {
                Log.Error($"Custom splash scene: node not found CoinCount");
                isError = true;
            }
            
            // Disposed before the coin scene is loaded, so only one scene is held at a time.
            scene.Dispose();
            
            // The coin scene is only checked for loading; none of its nodes are inspected.
            scene = contentManager.Load<Pulse.Scene.Node>(coinSceneName);
            if (scene == null)
            {
                Log.Error($"Custom splash, coin scene not found: {coinSceneName}");
                return false;
            }
            scene.Dispose();
            return !isError;
        }
    }
}
