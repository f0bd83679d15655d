/*
 * Holds one reel's progressive collection state: its configuration ids and nodes, a running
 * collect count against a maximum, remaining spins and an activation flag.
 */
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    public class ReelProgressiveStoryItem
    {
        public int Reel { get; set; }
        public int FeatureIconId { get; set; }
        public string StoryHolderId { get; set; }
        public string SpinsToLiveIndicatorId { get; set; }
        public int CollectCount { get; set; }
        public int MaxCollectCount { get; set; }
        public string ProgressScene { get; set; }
        public Node ProgressNode { get; set; }
        public Node SpinsToLiveIndicatorNode { get; set; }
        public int SpinsToLive { get; set; }
        public bool IsActivated { get; set; }

        /// <summary>
        /// True only when the count equals the maximum exactly.
        /// </summary>
        public bool IsCollected => CollectCount == MaxCollectCount;

        /// <summary>
        /// Clears only the progress fields; the reel, ids, nodes and MaxCollectCount stay as set.
        /// </summary>
        public void Reset()
        {
            CollectCount = 0;
            SpinsToLive = 0;
            IsActivated = false;            
        }
    }
}
