using Solrivex.FeaturePlugins.WheelOfWins.Services;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Services
{
    /// <summary>
    /// The high-roller wheel: the regular wheel contract, registered apart so the two wheels keep
    /// their own state.
    /// </summary>
    public interface IWheelOfWinsHrrManager : IWheelOfWinsManager
    {
    }
}
