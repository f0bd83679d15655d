/*
 * Spin parameters holding a settable auto-spin flag.
 */
namespace reelengine.pcl.src.GameComponents
{
    public interface ISpinParams
    {
        bool AutoSpin { get; set; }
    }
}
