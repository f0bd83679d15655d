/*
 * Picks slot content by archive location and screen aspect, and loads extra scenes for game
 * resources. The content manager provider narrows lookups to the slot/machine.zip entry. It also
 * picks an aspect-specific scene file, falling back to the plain name. The resources provider
 * carries HUD options and scene-node properties, and disposes its tracked child nodes when
 * deinitialised.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Common.Services;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots
{
    public class SolrivexSlotContentManagerProvider : SlotContentManagerProvider
    {
        private readonly IDisplayConfiguration _displayConfiguration;

        public SolrivexSlotContentManagerProvider(ServiceContainer c) : base(c)
        {
            // Resolved once here; the nearest aspect itself is queried again on every load.
            _displayConfiguration = c.GetService<IDisplayConfigurationGame>().DisplayConfiguration;
        }

        public override IHierarchicContentManager GetSlotContentManager()
        {
            // All slot content is looked up inside the slot/machine.zip entry of the base manager.
            return base.GetSlotContentManager().GetByPath("slot/machine.zip");
        }
        public override Node LoadNodeFromContentManagerByAspect(IHierarchicContentManager contentManager, string sceneName)
        {
            // At most one check below matches, and it inserts the ratio before the extension, so
            // scene.scene at 16:9 becomes scene16x9.scene. Replace changes every .scene occurrence
            // in the name. Other aspects keep the name unchanged.
            var aspect = _displayConfiguration.GetNearestAspect();
            var sceneByAspect = sceneName;
            if (aspect == AspectType.Ratio4X3)
                sceneByAspect = sceneByAspect.Replace(".scene", "4x3.scene");

            if (aspect == AspectType.Ratio3X2)
                sceneByAspect = sceneByAspect.Replace(".scene", "3x2.scene");

            if (aspect == AspectType.Ratio5X3)
                sceneByAspect = sceneByAspect.Replace(".scene", "5x3.scene");

            if (aspect == AspectType.Ratio16X9)
                sceneByAspect = sceneByAspect.Replace(".scene", "16x9.scene");


            // If the aspect-specific scene loads as null, the plain scene name is tried instead.
            return contentManager.Load<Node>(sceneByAspect) ?? contentManager.Load<Node>(sceneName);
        }
    }

    /// <summary>
    /// Adds nothing of its own; it forwards every argument to SolrivexGameResourcesProvider.
    /// </summary>
    public class SolrivexMobileGameResourcesProvider:SolrivexGameResourcesProvider
    {
        public SolrivexMobileGameResourcesProvider(ServiceContainer c, ISlotContentManagerProvider contentManagerProvider, bool loadCustomHud = false, bool moveHudOnContests = false, string slotNodeName = null) : base(c, contentManagerProvider, loadCustomHud, moveHudOnContests, slotNodeName)
        {
        }
    }

    public class SolrivexGameResourcesProvider : GameResourcesProvider
    {
        private readonly IOrientationConfiguration _orientationConfiguration;
        private readonly bool _loadCustomHud;

        public bool IsCustomHud { get { return _loadCustomHud; } }
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public bool MoveHudOnContests { get; }

        public Node Footer { get; protected set; }
        public Node AutoSpinPanel { get; protected set; }
        public Node Background { get; set; }
        public Node PayTable { get; protected set; }

        private readonly List<Node> _childs = new List<Node>();


        public SolrivexGameResourcesProvider(ServiceContainer c, ISlotContentManagerProvider contentManagerProvider, bool loadCustomHud = false, bool moveHudOnContests = false, string slotNodeName = null) : base(c, contentManagerProvider, slotNodeName)
        {
            _loadCustomHud = loadCustomHud;
            MoveHudOnContests = moveHudOnContests;
            _orientationConfiguration = c.GetService<IOrientationConfiguration>();
        }

        /// <summary>
        /// Loads a scene from the sub-manager found at contentManagerId under the root manager.
        /// Returns null when that manager or the scene is missing. Only a node that actually loaded
        /// gets StepLoad and then Initialize.
        /// </summary>
        protected Node Load(ISlotContentManagerProvider cmp, string contentManagerId, string sceneName = "scene.scene")
        {
            var rcm = cmp.GetRootContentManager();
            var cm = rcm.GetByPath(contentManagerId);
            if (cm == null)
            {
                return null;
            }

            var node = cm.Load<Node>(sceneName);
            if (node != null)
            {
                StepLoad();
                node.Initialize();
            }

            return node;
        }

        protected override void Deinitialize()
        {
            // Base deinitialisation runs first. Then every tracked child node is disposed and the
            // list is emptied, so a second call disposes nothing.
            base.Deinitialize();
            foreach (var child in _childs)
            {
                child.Dispose();
            }
            _childs.Clear();
        }
    }
}
