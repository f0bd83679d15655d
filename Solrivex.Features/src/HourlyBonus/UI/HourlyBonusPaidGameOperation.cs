/*
 * Popup operation for the paid hourly bonus game, returning OkCancelResult. It carries the
 * session's sound scene and forwards back-key and sound events to its controller.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Controllers;
using Solrivex.Features.HourlyBonus.ClientEvents;
using System.Threading.Tasks;

namespace Solrivex.Features.HourlyBonus.UI
{
	public class HourlyBonusPaidGameOperation : PopupOperation<HourlyBonusPayedGameController, HourlyBonusPayedGameView, OkCancelResult>, IEventHandlerOperation
	{
        public HourlyBonusGameSound SoundScene { get; }
        /// <summary>
        /// Set on the first handled back press, so later presses do not call CloseBtnClicked again.
        /// </summary>
        bool _handleBackPressed = false;

        readonly IHourlyBonusClientEvents _hourlyBonusClientEvents;

        public HourlyBonusPaidGameOperation(
            HourlyBonusGameSound soundScene,
            IOperationContext context,
		    IControllerFactory controllerFactory,
            IHourlyBonusClientEvents hourlyBonusClientEvents)
			: base(context, controllerFactory)
        {
            SoundScene = soundScene;
            _hourlyBonusClientEvents = hourlyBonusClientEvents;
        }

        public override bool HandleBackKey()
        {
            if (Controller != null && !_handleBackPressed)
            {
                _handleBackPressed = true;
                Controller.CloseBtnClicked();
            }
            // Back is always reported as handled, even before the controller exists or after the
            // first press.
            return true;
        }

        public async Task HandleEvent(OperationEvents evt)
        {
            // Only the suspend and resume sound events reach the controller; other events are
            // ignored.
            if (evt ==OperationEvents.SuspendSounds)
            {
                Controller.SuspendBgSound();
            }
            if (evt == OperationEvents.ResumeSounds)
            {
                await Controller.ResumeBgSound();
            }
        }
	}
}
