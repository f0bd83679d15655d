/*
 * Regular wheel win popup operation holding the caller's result. OnInitialized styles the popup
 * for the wheel given by the last key of WinInfoMap, lets the view render the result, passes it to
 * the controller and shows the modes state. Back goes through the controller's collect path.
 */
using System.Linq;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.MegaBonusV2;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.GWheels.Popups.WheelWinPopups
{
    public class GWheelsShowWinPopupOperation :
        PopupOperation<
            GWheelsShowWinController,
            GWheelsShowWinPopupView,
            VoidType>
    {
        readonly DailyBonusWheelResultDTO _result;

        public GWheelsShowWinPopupOperation(DailyBonusWheelResultDTO result, IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _result = result;
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();

            // This is the same key the view reads in SetWheelResult, so the styling and the
            // amounts describe one wheel. An empty map throws here, before the view runs.
            var wheelIndex = _result.WinInfoMap.Keys.Last();

            // Keys 0 to 3 pick free, bonus, mega or epic styling with the matching sound. Any
            // other key leaves the styling unchanged, but the result is still rendered.
            switch (wheelIndex)
            {
                case 0:
                    View.bg_states_free();
                    View.glowBg_free();
                    View.wheel_free();
                    View.infoPanel_free();
                    View.winPanel_free();
                    View.WinPopupSounds_free_win_sound();
                    break;

                case 1:
                    View.bg_states_bonus();
                    View.glowBg_bonus();
                    View.wheel_bonus();
                    View.infoPanel_bonus();
                    View.winPanel_bonus();
                    View.WinPopupSounds_bonus_win_sound();
                    break;

                case 2:
                    View.bg_states_mega();
                    View.glowBg_mega();
                    View.wheel_mega();
                    View.infoPanel_mega();
                    View.winPanel_mega();
                    View.WinPopupSounds_mega_win_sound();
                    break;

                case 3:
                    View.bg_states_epic();
                    View.glowBg_epic();
                    View.wheel_epic();
                    View.infoPanel_epic();
                    View.winPanel_epic();
                    View.WinPopupSounds_epic_win_sound();
                    break;
            }

            View.SetWheelResult(_result);
            Controller.SetResult(_result);
            Controller.View.Modes_show();
        }

        public override bool HandleBackKey()
        {
            if (IsCompleted == false)
            {
                // Runs sharing and completion just as the collect button does; returning true
                // marks back as handled even once completed.
                Controller.OnCollectBtnClicked();
            }

            return true;
        }
    }
}
