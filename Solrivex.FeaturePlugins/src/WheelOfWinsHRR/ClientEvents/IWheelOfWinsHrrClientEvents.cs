using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.ClientEvents
{
    /// <summary>
    /// The regular wheel events, sent under the high-roller event type.
    /// </summary>
    public interface IWheelOfWinsHrrClientEvents : IWheelOfWinsClientEvents
    {
    }
}
