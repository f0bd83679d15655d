/*
 * Supplies the game-specific total-win controller in place of the base one, building it lazily the
 * first time Controller is read. The base constructor gets the ways count and true as its third
 * argument.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game142;
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.DefaultGame.GameComponentsProviders;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game142TotalWinControllerProvider : TotalWinControllerProvider
    {
        public Game142TotalWinControllerProvider(ServiceContainer container, int waysCount = 0) : base(container, waysCount, true)
        {
        }

        public override ITotalWinController Controller
        {
            get
            {
                // Created once and reused. _totalWinView must already be set by the time
                // Controller is first read.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game142TotalWinController(_totalWinView, _container, _waysCount);
                }
                return _totalWinController;
            }
        }
    }
}
