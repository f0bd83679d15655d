/*
 * Loads the slot and sound scenes, attaches them under the game's contestMovingNode, and gives
 * other providers named lookups into the slot scene. LoadSlot must run before the icon lookups,
 * the dependency collectors and Deinitialize, because it fetches the icon resource provider they
 * use. Each successfully loaded scene, and each LoadSlot call, advances LoadCurrentStep and raises
 * LoadProgress against LoadTotalSteps. UnloadSlot and UnloadModules detach nodes without disposing
 * them, so a later LoadSlot reuses the loaded nodes.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class GameResourcesProvider : GameComponentProvider, IGameResourcesProvider, IDisposable
    {
        /// <summary>
        /// Starts with an empty handler so StepLoad can raise the event without a null check.
        /// </summary>
        public event ProgressEvent LoadProgress = (e,d) =>{};

        private readonly IHierarchicContentManager _slotContentManager;
        private readonly ISlotContentManagerProvider _machineContentManagerProvider;
        private IIconResourceProvider _iconResourceProvider;
        protected string _slotNodeName;

        public GameResourcesProvider(ServiceContainer c, string slotNodeName = null)
            : this(c, new SlotContentManagerProvider(c), null)
        {
            this._slotNodeName = slotNodeName;
        }

        public GameResourcesProvider(ServiceContainer c, ISlotContentManagerProvider machineContentManagerProvider, string slotNodeName = null)
            : base(c)
        {
            _machineContentManagerProvider = machineContentManagerProvider;
            _slotContentManager = machineContentManagerProvider.GetSlotContentManager();
            this._slotNodeName = slotNodeName;
        }

        protected virtual void LoadResources(ISlotContentManagerProvider slotContentManagerProvider, Node parent)
        {
            LoadSlotInternal(parent);
        }

        protected Node Load(string nodeName, IHierarchicContentManager contentManager = null)
        {
            // Falls back to the slot content manager when no manager is given; only a non-null
            // node is initialized and counted as a load step.
            var node = (contentManager ?? _slotContentManager).Load<Node>(nodeName);

            if (node != null)
            {
                node.Initialize();
                StepLoad();
            }

            return node;
        }

        public Node SlotNode { get; protected set; }
        public List<Node> ModuleNodes { get; protected set; }

        public Node SoundNode { get; protected set; }
        public Node SoundContainer { get; protected set; }

        /// <summary>
        /// Expects LoadSlot to have run, since SlotNode and the icon resource provider are used
        /// here without null checks.
        /// </summary>
        protected override void Deinitialize()
        {

            base.Deinitialize();
            if (SlotNode.Parent != null)
            {
                SlotNode.Parent.RemoveChild(SlotNode, ComponentRemoveMode.Dispose);
            }

            if (SoundNode != null)
            {
                SlotNode.Dispose();
                if (SoundNode.Parent != null)
                {
                    SoundNode.Parent.RemoveChild(SoundNode, ComponentRemoveMode.Dispose);
                }
                SoundNode.Dispose();
            }

            _iconResourceProvider.Dispose();
        }

        /// <summary>
        /// This and the following lookup properties search SlotNode by id on every access and cache
        /// nothing.
        /// </summary>
        public Node SlotIconsHolder
        {
            get
            {
                return SlotNode.FindById("icons_holder");
            }
        }

        public Node FadeStaticIcons
        {
            get
            {
                return SlotNode.FindById("fade_static_icons");
            }
        }

        public Node AnimIconsHolder
        {
            get
            {
                return SlotNode.FindById("anim_icons_holder");
            }
        }

        public Node LinesHolder
        {
            get
            {
                return SlotNode.FindById("lines_holder");
            }
        }

        public Node SlotEndNode
        {
            get
            {
                return SlotNode.FindById("slot_end");
            }
        }

        public Node FindStartReelNode(int reelIndex)
        {
            return SlotNode.FindById("slot_start_" + reelIndex);
        }

        public List<Node> FindIcon(string name)
        {
            return _iconResourceProvider.GetIconNodes(name);
        }

        public List<Node> FindBluredIcon(string name)
        {
            return _iconResourceProvider.GetBlurIconNodes(name);
        }

        public Node FindSound(string name)
        {
            // Returns null when no sound scene was loaded.
            return SoundNode == null ? null : SoundNode.FindById(name);
        }

        public void LoadSlot()
        {
            // Scenes load into the game node first; the icon resource provider is fetched
            // afterwards, and the call counts one more load step.
            LoadResources(_machineContentManagerProvider, Container.GetService<ISlotGame>().GameNode);

            _iconResourceProvider = Container.GetService<IIconResourceProvider>();
            StepLoad();
        }

        protected virtual void LoadSlotInternal(Node parent)
        {
            // An already loaded slot scene is reused, which is what lets LoadSlot follow
            // UnloadSlot.
            if (SlotNode == null)
            {
                SlotNode = Load("scene.scene");
            }

            // The parent must contain a contestMovingNode; both the slot and the sound scenes are
            // attached there, and SoundContainer points to that same node.
            var contestMovingNode = parent.FindById("contestMovingNode");
            contestMovingNode.AddChild(SlotNode);


            if (SoundNode == null)
            {
                SoundNode = Load("sounds.scene");
            }
                       
            SoundContainer = parent.FindById("contestMovingNode");                                                                                   
            SoundContainer.AddChild(SoundNode);
            
            if (!string.IsNullOrEmpty(_slotNodeName)) {
                // SlotNode is replaced by the named descendant, so every later lookup and attach
                // uses that subtree instead of the scene root.
                SlotNode = SlotNode.FindById(_slotNodeName);
            }
        }

        public void UnloadSlot()
        {
            // Remove keeps both nodes alive, and LoadSlotInternal reuses already-loaded nodes on
            // the next LoadSlot. A module loads no sound scene, so its SoundNode stays null.
            SoundNode?.Parent.RemoveChild(SoundNode, ComponentRemoveMode.Remove);
            SlotNode.Parent.RemoveChild(SlotNode, ComponentRemoveMode.Remove);
        }

        public void UnloadModules()
        {
            if (ModuleNodes != null) {
                // Module nodes are detached without disposal, and a null list leaves nothing to
                // remove.
                ModuleNodes.ForEach(module => module.Parent.RemoveChild(module, ComponentRemoveMode.Remove));
            }
        }

        /// <summary>
        /// When both scenes load, a base LoadSlot counts three steps (scene.scene, sounds.scene and
        /// LoadSlot itself), raising LoadProgress with 0, 1 and 2 of 7.
        /// </summary>
        public virtual int LoadTotalSteps { get { return 7; } }
        public int LoadCurrentStep { get; protected set; }

        protected void StepLoad()
        {
            // Reports the current step and then increments it, so the first report is 0.
            LoadProgress(LoadCurrentStep++, LoadTotalSteps);
        }

        /// <summary>
        /// Both collectors delegate to the icon resource provider and need LoadSlot to have run
        /// first.
        /// </summary>
        public void CollectIconsDependency(List<Node> dependencies, params string[] dependencyNode)
        {
            _iconResourceProvider.CollectIconsDependency(dependencies, dependencyNode);
        }

        public void CollectIconsDependencyByType<T>(List<Node> dependencies) where T : Node
        {
            _iconResourceProvider.CollectIconsDependencyByType<T>(dependencies);
        }
    }
}
