/*
 * Whether a module runs in regular spins or free spins.
 */
namespace reelengine.pcl.DefaultGame.GameComponents
{
    public enum ModuleSpinMode
    {
        RegularSpins,
        FreeSpins
    }
}
