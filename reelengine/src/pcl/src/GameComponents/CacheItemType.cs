/*
 * Cache item categories: high, low and wild.
 */
namespace reelengine.pcl.src.GameComponents
{
    public enum CacheItemType
    {
        High,
        Low,
        Wild
    }
}
