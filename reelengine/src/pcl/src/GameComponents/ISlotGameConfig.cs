/*
 * Icon count, group count and the icon limit per group.
 */
namespace reelengine.pcl.src.GameComponents
{
    public interface ISlotGameConfig
    {
        uint IconsCount { get; }
        uint GroupsCount { get; }
        uint MaxIconsPerGroup { get; }
    }
}
