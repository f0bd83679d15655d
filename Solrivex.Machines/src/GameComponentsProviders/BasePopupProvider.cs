/*
 * Loads or finds a popup scene node for a slot game and keeps it, with an optional sound scene and
 * the game's root node, for subclasses that add their popup controllers to Controllers. Each
 * constructor first resolves the game node from ISlotGame. They differ in how the popup scene is
 * obtained: built through IViewFactory, loaded from content, or found by id in the existing game
 * tree. Deinitialize disposes whichever scenes were set, and any controller that implements
 * IDisposable.
 */
using System.Collections.Generic;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class BasePopupProvider : GameComponentProvider
    {
        /// <summary>
        /// Subclasses fill this list; on Deinitialize each entry that implements IDisposable is
        /// disposed.
        /// </summary>
        protected readonly List<ISlotController> Controllers = new List<ISlotController>();

        protected Node PopupScene;
        protected Node PopupSoundScene;
        protected Node RootScene;
        
        public BasePopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene.scene", params AspectType[] aspects) : base(container)
        {
            // Null or empty aspects fall back to Undefined plus Ratio4X3. The view name is the
            // scene name with ".scene" removed, so "scene.scene" becomes "scene".
            var aspectsToLoad = aspects != null && aspects.Length > 0 ? aspects : new[] { AspectType.Undefined, AspectType.Ratio4X3 };
            var info = new ViewInfo(contentManager, "", sceneName.Replace(".scene", ""), aspectsToLoad);
            RootScene = container.GetService<ISlotGame>().GameNode;
            PopupScene = Container.GetService<IViewFactory>().CreateRootScene(info, null, null);
        }

        public BasePopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName, string soundSceneName, bool isVertical = false) : base(container)
        {
            if (isVertical)
            {
                var orientationConfiguration = container.GetService<IOrientationConfiguration>();
                // In portrait, "popup.scene" becomes "popup_vertical.scene"; without isVertical
                // the orientation service is never queried.
                if (orientationConfiguration.IsPortrait)
                {
                    sceneName = sceneName.Replace(".scene", "_vertical.scene");
                }
            }
            
            RootScene = container.GetService<ISlotGame>().GameNode;
            PopupScene = contentManager.Load<Node>(sceneName);
            PopupSoundScene = contentManager.Load<Node>(soundSceneName);
            // Only the sound scene is attached to the game node here; the popup scene is loaded
            // but not attached.
            RootScene.AddChild(PopupSoundScene);
        }
        
        public BasePopupProvider(ServiceContainer container, string sceneName = "scene.scene") : base(container)
        {
            RootScene = container.GetService<ISlotGame>().GameNode;
            // The scene name is used as a node id searched under the game node; nothing is loaded.
            PopupScene = RootScene.FindById<Node>(sceneName);
        }

        protected override void Deinitialize()
        {
            // The fields are nulled after disposal, so a repeated Deinitialize skips them.
            if (PopupScene != null)
            {
                PopupScene.Dispose();
                PopupScene = null;
            }
            if (PopupSoundScene != null)
            {
                PopupSoundScene.Dispose();
                PopupSoundScene = null;
            }
            foreach (var controller in Controllers)
            {
                (controller as System.IDisposable)?.Dispose();
            }
        }
    }
}
