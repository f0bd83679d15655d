/*
 * Popup operation for the free hourly bonus game; its bool result tells HourlyBonusGameOperation
 * whether the paid game follows.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Controllers;
using Solrivex.Features.HourlyBonus.ClientEvents;

namespace Solrivex.Features.HourlyBonus.UI
{
	public class HourlyBonusFreeGameOperation : PopupOperation<HourlyBonusFreeGameController, HourlyBonusFreeGameView, bool>
	{
	    readonly IHourlyBonusClientEvents _hourlyBonusClientEvents;

        public HourlyBonusFreeGameOperation(
            IOperationContext context,
		    IControllerFactory controllerFactory,
            IHourlyBonusClientEvents hourlyBonusClientEvents)
			: base(context, controllerFactory)
        {
            _hourlyBonusClientEvents = hourlyBonusClientEvents;
        }

        public override bool HandleBackKey()
        {
            _hourlyBonusClientEvents.Game(HourlyBonusGameType.Free, HourlyBonusGameValue.Closed, 0);
            // Back is logged as a close and completes with false. Returning true marks the key as
            // handled.
            Complete(false);
            return true;
        }
	}
}
