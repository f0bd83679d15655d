/*
 * Total-bet controller that subscribes two handlers to the BeginRespin and Respin entered events
 * of the base class's state machine. Both handlers have empty bodies, so entering those states
 * changes nothing here.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game40
{
    public class Game40TotalBetController : TotalBetController
    {
        public Game40TotalBetController(TotalBetView view, ServiceContainer container)
            : base(view, container)
        {
            _gameStateMachine.BeginRespin.Entered += BeginRespinOnEntered;
            _gameStateMachine.Respin.Entered += RespinOnEntered;
        }

        private void BeginRespinOnEntered()
        {}

        private void RespinOnEntered()
        {}
    }
}
