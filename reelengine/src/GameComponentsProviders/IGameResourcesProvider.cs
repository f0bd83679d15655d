/*
 * Gives access to the loaded slot scene: holder nodes for icons, lines and sounds, and lookups for
 * reel start nodes, icons and sounds. It also loads and unloads the slot with progress reporting,
 * and is disposable.
 */
using Pulse;
using System;
using Node = Pulse.Scene.Node;
using System.Collections.Generic;

namespace ReelEngine.GameComponentsProviders
{
    public interface IGameResourcesProvider : IDisposable
    {
        Node SlotIconsHolder { get; }
        Node AnimIconsHolder { get; }
        Node LinesHolder { get; }
        Node FadeStaticIcons { get; }
        Node SlotNode { get; }
        Node SlotEndNode { get; }
        Node SoundNode { get; }
        Node SoundContainer { get; }
        
        Node FindStartReelNode(int reelIndex);
        List<Node> FindIcon(string name);
        List<Node> FindBluredIcon(string name);
        void CollectIconsDependency(List<Node> dependencies, params string[] dependencyNode);
        void CollectIconsDependencyByType<T>(List<Node> dependencies) where T : Node;
        Node FindSound(string name);

        void LoadSlot();
        void UnloadSlot();
        void UnloadModules();
        /// <summary>
        /// Raised with current and total step counts, which match LoadCurrentStep and
        /// LoadTotalSteps.
        /// </summary>
        event ProgressEvent LoadProgress;
        int LoadTotalSteps { get; }
        int LoadCurrentStep { get; }
    }
}
