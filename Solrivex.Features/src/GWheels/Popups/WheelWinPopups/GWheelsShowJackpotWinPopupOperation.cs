/*
 * Jackpot win popup operation holding the caller's wheel result. OnInitialized fills the view from
 * the result, passes it to the controller and shows the modes state.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.MegaBonusV2;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.GWheels.Popups.WheelWinPopups
{
    public class GWheelsShowJackpotWinPopupOperation :
        PopupOperation<
            GWheelsShowJackpotWinController,
            GWheelsShowJackpotWinPopupView,
            VoidType>
    {
        readonly DailyBonusWheelResultDTO _result;

        public GWheelsShowJackpotWinPopupOperation(DailyBonusWheelResultDTO result, IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _result = result;
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();

            // The view renders the result before the controller receives the same object.
            View.SetWheelResult(_result);
            Controller.SetResult(_result);
            Controller.View.Modes_show();
        }
        
        public override bool HandleBackKey()
        {
            // Back runs the full collect path, including any sharing, rather than completing
            // directly; returning true marks the key as handled.
            if (IsCompleted == false)
            {
                Controller.OnCollectBtnClicked();
            }

            return true;
        }
    }
}
