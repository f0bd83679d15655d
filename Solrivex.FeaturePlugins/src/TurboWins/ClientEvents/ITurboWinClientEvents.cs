/*
 * Client event contract for turbo wins with one popup value, BoosterExpired, tagged boosterExpired
 * in camel case.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.TurboWins.ClientEvents
{
    public interface ITurboWinClientEvents
    {
        void TimerEndTurboWinPopup(TimerEndTurboWinPopup value);
    }

    public enum TimerEndTurboWinPopup
    {
        [Description("boosterExpired")]
        BoosterExpired
    }
}
