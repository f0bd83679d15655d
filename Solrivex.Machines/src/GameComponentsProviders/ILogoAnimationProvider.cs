/*
 * Supplies logo animation actions per symbol id and a short win-line action, can stop the logo
 * animation, and exposes the logo node.
 */
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders {
    public interface ILogoAnimationProvider {
        AbstractIntervalAction GetLogoAnimationAction(int symbolId);
        void StopLogoAnimation();
        AbstractIntervalAction GetShortWinLineAction();
        Node LogoNode { get; }
    }
}
