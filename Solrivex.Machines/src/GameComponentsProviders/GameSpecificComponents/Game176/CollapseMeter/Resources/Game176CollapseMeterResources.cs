/*
 * Looks up the meter's scene nodes once, at construction. The root is found by id under the game
 * node, and the two multiplier counters and the free spins counter are found by id under that
 * root.
 */
using Pulse;
using Pulse.Scene;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter.Resources
{
    public class Game176CollapseMeterResources : IGame176CollapseMeterResources
    {
        private const string RootNodeId = "prize_meter_stm";
        private const string HolderIdTemplate = "prize_holder_{0}";
        private const string FsCountIdTemplate = "fs_count_holder_{0}";

        public Game176CollapseMeterResources(ServiceContainer serviceContainer)
        {
            var game = serviceContainer.GetService<ISlotGame>();
            Root = game.GameNode.FindById(RootNodeId);
            Multiplier = Root.FindById("multiplier_count_fg");
            Multiplier2 = Root.FindById("multiplier_count_fg2");
            FreeSpins = Root.FindById("fs_count");
        }
        
        public Node Root { get; }
        
        /// <summary>
        /// Holders are searched from the root's parent, not from the root itself; position 3 looks
        /// up "prize_holder_3".
        /// </summary>
        public Node MultHolder(int position) => Root.Parent.FindById(string.Format(HolderIdTemplate, position));
        
        /// <summary>
        /// Builds the id from the fs_count_holder template; for example, position 2 finds
        /// "fs_count_holder_2".
        /// </summary>
        public Node ChipHolder(int position) => Root.Parent.FindById(string.Format(FsCountIdTemplate, position));
        
        public Node Multiplier { get; }
        
        public Node Multiplier2 { get; }
        
        public Node FreeSpins { get; }
    }
}
