/*
 * Serves every icon from one shared "icons.scene", with an optional second scene for blurred
 * icons. Both scenes are loaded and initialized once in the constructor. Icons and dependencies
 * are found by id or by type in the loaded scene instead of being pooled. Deinitialize disposes
 * each scene once, then runs the base cleanup.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    public class SingleSceneIconResourceProvider : AbstractIconResourceProvider
    {
        #region Properties

        /// <summary>
        /// Loaded and initialized in the constructor and disposed in Deinitialize.
        /// </summary>
        private readonly Node _iconsScene;
        /// <summary>
        /// Either a separate scene from the additional content manager or the same instance as
        /// _iconsScene. It can be null if the additional load returns nothing.
        /// </summary>
        private readonly Node _bluredIconsScene;

        #endregion Properties

        #region Constructors

        public SingleSceneIconResourceProvider(ServiceContainer container, IHierarchicContentManager iconsContentManager,
                                               IHierarchicContentManager additionalContentManager = null)
            : base(container, iconsContentManager, additionalContentManager)
        {
            // Used without a null check, so "icons.scene" must load.
            _iconsScene = IconsContentManager.Load<Node>($"icons.scene");
            _iconsScene.Initialize();

            if (AdditionalContentManager != null)
            {
                _bluredIconsScene = AdditionalContentManager.Load<Node>($"icons.scene");
                if (_bluredIconsScene != null)
                {
                    _bluredIconsScene.Initialize();
                }
            }
            else
            {
                // Without an additional content manager, blurred lookups return the regular icons.
                _bluredIconsScene = _iconsScene;
            }
        }

        #endregion Constructors        

        #region AbstractIconResourceProvider Members

        /// <summary>
        /// Ids that are not found are skipped silently.
        /// </summary>
        public override void CollectIconsDependency(List<Node> dependencies, params string[] dependencyNode)
        {
            foreach (string id in dependencyNode)
            {
                Node findedIconById = _iconsScene.FindById<Node>(id);
                if (findedIconById != null)
                {
                    dependencies.Add(findedIconById);
                }
            }
        }

        public override void CollectIconsDependencyByType<T>(List<Node> dependencies)
        {
            dependencies.AddRange(_iconsScene.FindByType<T>());
        }

        /// <summary>
        /// Returns every node in the scene with this id, so duplicates come back together.
        /// </summary>
        protected override List<Node> LoadIcon(string iconId)
        {
            if (_iconsScene != null)
            {
                List<Node> node = _iconsScene.FindAllById<Node>(iconId);
                return node;
            }
            return null;
        }

        protected override List<Node> LoadBluredIcon(string iconId)
        {
            if (_bluredIconsScene != null)
            {
                return _bluredIconsScene.FindAllById<Node>(iconId);
            }
            return null;
        }

        protected override void Deinitialize()
        {
            _iconsScene.Dispose();

            // Skips the shared instance so the same scene isn't disposed twice.
            if (_bluredIconsScene != _iconsScene && _bluredIconsScene != null)
            {
                _bluredIconsScene.Dispose();
            }

            base.Deinitialize();
        }

        #endregion AbstractIconResourceProvider Members
    }
}
