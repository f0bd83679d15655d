namespace reelengine.pcl.src.GameComponents
{
    /// <summary>
    /// Identity and icon counts for a slot.
    /// </summary>
    public interface IGameParams
    {
        /// <summary>
        /// Use to identify the slot
        /// </summary>
        string GameId { get; }

        /// <summary>
        /// Total number of icons.
        /// </summary>
        uint IconsCount { get; }

        /// <summary>
        /// Number of icon groups
        /// </summary>
        uint GroupsCount { get; }

        /// <summary>
        /// Largest number of icons in one group.
        /// </summary>
        uint MaxIconsPerGroup { get; }
    }
}
