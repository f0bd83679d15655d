/*
 * Game158 variant of the selective jackpot popup view. It passes all constructor arguments
 * unchanged to SelectiveJackpotPopupView and overrides only PopupId, so display and amount
 * animation behave exactly as in the base view.
 */
using System.Linq;
using Autofac;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using Solrivex.Common;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    internal class Game158SelectiveJackpotPopupView : SelectiveJackpotPopupView
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Reports the shared SlotPopups.Jackpot identifier, so this popup is handled under the
        /// standard jackpot popup id.
        /// </summary>
        public override string PopupId { get { return SlotPopups.Jackpot; } }

        /// <summary>
        /// In the server response, this state name differs from the imp file
        /// </summary>
        /// <seealso cref="IGameStateMachineProvider.GameStateSelectJackpotState"/>
        /// <seealso cref="ReelEngine.GameStateMachine.GameStateMachine{TSpinResponse}.SelectJackpotState"/>
        private const string SelectJackpotStateFormat = "jackpot{0}";
        public Game158SelectiveJackpotPopupView(
            ServiceContainer container,
            Node parent,
            Node view,
            int textAnimDuration,
            int incrementDuration,
            bool closeWithButton)
            : base(container, parent, view, textAnimDuration, incrementDuration, closeWithButton)
        {
        }
    }
}
