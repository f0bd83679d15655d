/*
 * Module counterpart of the game resources: holder nodes for icons, animations, lines and slot
 * bounds, and lookups for reel start nodes and icons. It also collects icon dependencies and loads
 * the module with progress.
 */
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using System.Collections.Generic;

namespace reelengine.pcl.src.GameComponentsProviders
{
    public interface IGameModuleResourceProvider
    {
        Node IconsHolder { get; }
        Node AnimIconsHolder { get; }
        Node LinesHolder { get; }
        Node FadeStaticIcons { get; }
        Node SlotNode { get; }
        Node SlotEndNode { get; }

        Node FindStartReelNode(int reelIndex);
        List<Node> FindIcon(string name);
        List<Node> FindBluredIcon(string name);
        void CollectIconsDependency(List<Node> dependencies, params string[] dependencyNode);
        void CollectIconsDependencyByType<T>(List<Node> dependencies) where T : Node;

        void LoadModule();
        void UnloadModule();
        /// <summary>
        /// Raised with current and total steps, which match the two load counters below.
        /// </summary>
        event ProgressEvent LoadProgress;
        int LoadTotalSteps { get; }
        int LoadCurrentStep { get; }
    }
}
