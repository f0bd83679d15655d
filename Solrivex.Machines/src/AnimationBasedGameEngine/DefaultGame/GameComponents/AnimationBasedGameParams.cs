/*
 * Immutable parameters for an animation-based slot module: the game id, which the module uses to
 * look up its content managers, plus the icon, group and per-group icon counts, all set once in
 * the constructor.
 */
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponents
{
    public class AnimationBasedGameParams : IGameParams
    {
        public string GameId { get; private set; }
        public uint IconsCount
        {
            get; private set;
        }
        public uint GroupsCount { get; private set; }
        public uint MaxIconsPerGroup { get; private set; }

        public AnimationBasedGameParams(string gameId, uint iconsCount, uint groupsCount, uint maxIconsPerGroup)
        {
            GameId = gameId;
            IconsCount = iconsCount;
            GroupsCount = groupsCount;
            MaxIconsPerGroup = maxIconsPerGroup;
        }
    }
}
