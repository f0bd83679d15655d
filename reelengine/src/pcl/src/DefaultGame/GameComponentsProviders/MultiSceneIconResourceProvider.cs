/*
 * Supplies icon nodes for the reels from a pool. Each icon is loaded from its own "<id>.scene"
 * file, and the node with the same id is detached from that scene. The pool is created with
 * GenerateIconFromResources as its factory. CheckAndCreate tops it up ahead of time, LoadIcon
 * takes icons out, and ReturnIcon resets them and puts them back. The dependency-collection
 * overrides do nothing, and there is no blurred variant.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Content;
using Pulse.Graphics.States;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    public class MultiSceneIconResourceProvider : AbstractIconResourceProvider, IMultiSceneIconResourceProvider
    {
        #region Properties constants

        /// <summary>
        /// Shared with subclasses, which may put icons in, take them out and dispose it directly.
        /// </summary>
        protected IconPool _iconPool;

        #endregion


        #region Constructors

        public MultiSceneIconResourceProvider(ServiceContainer container, IHierarchicContentManager iconsContentManager,
                                               IHierarchicContentManager additionalContentManager, int maxPoolSize = 3)
                   : base(container, iconsContentManager, additionalContentManager)
        {
            var config = container.GetService<IGameConfigProvider>().GameConfig;
            // The pool gets a factory for icons it lacks, plus the configured IconPoolMaxSize and
            // this constructor's maxPoolSize.
            _iconPool = new IconPool((iconId) => GenerateIconFromResources(iconId), config.StaticConfig.IconPoolMaxSize, maxPoolSize);
        }

        #endregion Constructors

        #region IIconResourceProvider Members

        /// <summary>
        /// Adds only the shortfall between count and the icons already available, and does nothing
        /// when enough exist. Each result of GenerateIconFromResources is put in as returned.
        /// </summary>
        public virtual void CheckAndCreate(string iconId, int count)
        {
            int availableIconsCount = _iconPool.GetAvailableIconsCount(iconId);

            for (int i = 0; i < count - availableIconsCount; ++i)
            {
                _iconPool.PutIcon(GenerateIconFromResources(iconId));
            }
        }

        /// <summary>
        /// The list must be non-null, while null entries inside it are skipped. Each node gets its
        /// state machine restarted and its rasterizer state cleared before the whole list goes back
        /// to the pool.
        /// </summary>
        public void ReturnIcon(List<Node> icon)
        {

            foreach (var iconNode in icon)
            {
                if (iconNode != null)
                {
                    if (iconNode.StateMachine != null)
                        iconNode.StateMachine.Restart();

                    iconNode.RasterizerState = null;
                }
            }
            _iconPool.PutIcon(icon);
        }

        #endregion IIconResourceProvider Members


        #region AbstractIconResourceProvider

        /// <summary>
        /// No dependencies are added, so the list comes back unchanged.
        /// </summary>
        public override void CollectIconsDependency(List<Node> dependencies, params string[] dependencyNode)
        {
           
        }

        public override void CollectIconsDependencyByType<T>(List<Node> dependencies)
        {
           
        }

        protected override List<Node> LoadIcon(string iconId)
        {
            return _iconPool.GetIcon(iconId);
        }

        /// <summary>
        /// Always null, so blurred icons are not available from this provider.
        /// </summary>
        protected override List<Node> LoadBluredIcon(string iconId)
        {
            return null;
        }

        protected override void Deinitialize()
        {
            _iconPool.Dispose();
        }

        #endregion AbstractIconResourceProvider

        /// <summary>
        /// Takes the first node of what GetIconNodes yields, which can be null when that list is
        /// empty.
        /// </summary>
        public virtual Node GetStaticIconNodes(string iconId)
        {
            return GetIconNodes(iconId).FirstOrDefault();
        }

        /// <summary>
        /// Returns a one-node list, or null when the scene file or the node with that id is
        /// missing.
        /// </summary>
        protected virtual List<Node> GenerateIconFromResources(string iconId)
        {
            Node scene = IconsContentManager.Load<Node>($"{iconId}.scene");
            if (scene != null)
            {
                Node icon = scene.FindById(iconId);
                if (icon != null)
                {
                    var parent = icon.Parent;
                    if (parent != null)
                    {
                        // Detaches the icon before the scene is disposed, so the returned node is
                        // no longer part of that scene.
                        parent.RemoveChild(icon, ComponentRemoveMode.Remove);
                    }

                    scene.Dispose();

                    return new List<Node> { icon };
                }

                // The scene is disposed even when the id isn't found.
                scene.Dispose();

            }

            return null;
        }
    }
}
