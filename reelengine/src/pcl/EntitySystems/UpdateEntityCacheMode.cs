namespace reelengine.pcl.EntitySystems
{
    /// <summary>
    /// How an entity is handled by the icon cache.
    /// </summary>
    public enum UpdateEntityCacheMode
    {
        /// <summary>
        /// Add the entity to the default entities 
        /// </summary>
        AddAsEquitable,
        /// <summary>
        /// Add the entity to be always rendered above any other icon
        /// </summary>
        AddAsForeground,
        /// <summary>
        /// Replace the entity node with a clone of the node in cache
        /// </summary>
        Replace,
        /// <summary>
        /// Skips the cache
        /// </summary>
        Skip
    }
}
