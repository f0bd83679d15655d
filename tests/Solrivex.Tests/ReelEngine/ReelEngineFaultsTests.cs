/*
 * Tests reel engine parts built on a ServiceContainer whose services come from StandIns objects,
 * with plain Node trees for scenes. The sound model falls back to an icon's per-reel anticipation
 * sound. A module provider's UnloadSlot takes its slot node off the game node. CommandSystem
 * shifts a reel's line indices once. MultiSceneIconResourceProvider detaches an icon node from a
 * loaded scene. The two nested subclasses override hooks so each path runs without real sounds or
 * an earlier load.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Pulse;
using Pulse.Entities;
using Pulse.Content;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using SlotTestEngine;
using Solrivex.Tests.Lobby;
using Xunit;

namespace Solrivex.Tests.Reels
{
    /// <summary>
    /// The reel engine's sound, resource, command and icon parts on plain input: stand-ins for the
    /// services they ask the container for, plain nodes for the scenes.
    /// </summary>
    public class ReelEngineFaultsTests
    {
        /// <summary>
        /// A sound model whose sound scene holds only the per-reel anticipation of icon 7 on reel 3;
        /// every other name, the icon's whole-reel anticipation among them, is missing.
        /// </summary>
        class PerReelSounds : ReelSoundModel
        {
            /// <summary>
            /// A single shared instance, so the test can check by reference that this exact sound
            /// comes back.
            /// </summary>
            public static readonly ISoundInstance Reel3 = new StandIns().Of<ISoundInstance>();

            public PerReelSounds(ServiceContainer container) : base(container)
            {
            }

            /// <summary>
            /// Returns the empty instance instead of a sound the base would provide.
            /// </summary>
            protected override ISoundInstance GetStartSpinSound() => EmptySoundInstance.Instance;

            /// <summary>
            /// Only icon 7's per-reel name for reel 3 resolves; the whole-reel name and all others
            /// give the empty instance.
            /// </summary>
            public override ISoundInstance GetSoundInstance(string soundName) =>
                soundName == "anticipation_7_3" ? Reel3 : EmptySoundInstance.Instance;
        }

        // find 61
        [Fact]
        public void AnIconWithoutAWholeReelAnticipationSoundPlaysItsPerReelOne()
        {
            var standIns = new StandIns();
            // The config's answers: icon 7 is an anticipation icon, and its reels are the single
            // list {3}, so it anticipates on reel 3 only.
            standIns.Answers["get_AnticipationIcons"] = new[] { 7 };
            standIns.Answers["get_AnticipationReels"] = new[] { new[] { 3 } };
            var container = new ServiceContainer();
            container.AddService<IGameResourcesProvider>(c => standIns.Of<IGameResourcesProvider>());
            container.AddService<IGameConfigProvider>(c => standIns.Of<IGameConfigProvider>());

            var sounds = new PerReelSounds(container);

            // With no whole-reel sound for icon 7, the model returns the per-reel sound for reel
            // 3.
            Assert.Same(PerReelSounds.Reel3, sounds.AnticipatorSound(7, 3));
        }

        /// <summary>A module's provider whose slot scene an earlier LoadSlot has already loaded.</summary>
        class LoadedModule : GameModuleResourceProvider
        {
            /// <summary>
            /// SlotNode is set in the constructor, so the provider starts out as if LoadSlot had
            /// already loaded it.
            /// </summary>
            public LoadedModule(ServiceContainer container, ISlotContentManagerProvider contentManagers, Node slot)
                : base(container, contentManagers)
            {
                SlotNode = slot;
            }
        }

        // find 62
        [Fact]
        public void UnloadingAModulesSlotDetachesItsSceneThoughTheModuleHasNoSounds()
        {
            var standIns = new StandIns();
            var gameNode = new Node(null, null) { Id = "game" };
            // The game node that ISlotGame answers with is where the slot gets attached.
            standIns.Answers["get_GameNode"] = gameNode;
            var container = new ServiceContainer();
            container.AddService<ISlotGame>(c => standIns.Of<ISlotGame>());
            container.AddService<reelengine.pcl.src.GameComponents.ISlotGameModule>(c => standIns.Of<reelengine.pcl.src.GameComponents.ISlotGameModule>());
            container.AddService<IIconResourceProvider>(c => standIns.Of<IIconResourceProvider>());
            var slot = new Node(null, null) { Id = "module_slot" };
            var module = new LoadedModule(container, standIns.Of<ISlotContentManagerProvider>(), slot);
            // LoadSlot runs on the slot that is already set, so UnloadSlot has something attached
            // to remove.
            module.LoadSlot();

            module.UnloadSlot();

            // After unloading, the slot has no parent and is not among the game node's children,
            // even though the module gave no sounds.
            Assert.Null(slot.Parent);
            Assert.DoesNotContain(slot, gameNode.Children);
        }

        // find 63
        [Fact]
        public void ShiftingAReelsLineIndicesMovesEachSymbolByTheOffsetOnce()
        {
            var engine = new Pulse.Entities.Engine(null, 20);
            // 3 visible lines, so the reel has more than one line.
            var layout = new InternalReelsConfig(new ReelsConfig(new Vector2D(500, 300), new Vector2D(100, 100), 5, 3));
            var commands = new CommandSystem(engine, layout, null);
            var symbol = new Entity(engine);
            symbol.AddComponent("ReelIndex", 2);
            symbol.AddComponent("LineIndex", 0);
            symbol.Register();

            // Shifts every entity on reel 2 by an offset of 1.
            commands.UpdateReelEntitiesLineIndex(2, 1);

            Assert.Equal(1, symbol.Get<int>(engine.GetComponentIndex("LineIndex")));
        }

        // find 64
        [Fact]
        public void AnIconTakenOutOfItsSceneFileComesBackUndisposed()
        {
            // Disposing a node reaches its game's dispose collector; the game itself is not built.
            var game = AssembledLobby.UnbuiltGame();
            // The field is set by reflection because the unbuilt game has no DisposeCollector, and
            // disposing a node needs one.
            typeof(Pulse.Game).GetField("DisposeCollector").SetValue(game, new Pulse.Utils.DisposeCollector());
            var standIns = new StandIns();
            var scene = new Node(game, null) { Id = "scene" };
            var holder = new Node(game, null) { Id = "holder" };
            var icon = new Node(game, null) { Id = "7" };
            scene.AddChild(holder);
            // The tree is scene, then holder, then icon "7", so the icon sits two levels under the
            // loaded scene.
            holder.AddChild(icon);
            // Both content managers answer Load with this scene.
            standIns.Answers["Load"] = scene;
            var container = new ServiceContainer();
            container.AddService<ISlotGame>(c => standIns.Of<ISlotGame>());
            container.AddService<IGameConfigProvider>(c => standIns.Of<IGameConfigProvider>());
            var icons = new MultiSceneIconResourceProvider(container, standIns.Of<IHierarchicContentManager>(), standIns.Of<IHierarchicContentManager>());

            var nodes = icons.GetIconNodes("7");

            // The one node comes back as the same object, cut loose from its holder and not
            // disposed, while the scene it came from is disposed.
            Assert.Same(icon, Assert.Single(nodes));
            Assert.False(icon.IsDisposed);
            Assert.Null(icon.Parent);
            Assert.True(scene.IsDisposed);
        }
    }
}
