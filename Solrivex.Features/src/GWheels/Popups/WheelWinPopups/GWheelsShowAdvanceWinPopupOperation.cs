/*
 * Shows the popup for advancing past a wheel, styled by the index the caller passes. OnInitialized
 * applies that wheel's background, glow, panels and sound, then applies states shared by every
 * index. The controller's timer or the back key closes it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.GWheels.Popups.WheelWinPopups
{
    public class GWheelsShowAdvanceWinPopupOperation :
        PopupOperation<
            GWheelsShowAdvanceWinPopupController,
            GWheelsShowAdvanceWinPopupView,
            VoidType>
    {
        /// <summary>
        /// Set once by the caller and read only in OnInitialized.
        /// </summary>
        private readonly int _currentWheelIndex;

        public GWheelsShowAdvanceWinPopupOperation(int currentWheelIndex, IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _currentWheelIndex = currentWheelIndex;
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();

            // Each case also sets FSWheelStates to the tier above it. For example, index 0 styles
            // the free wheel and shows the bonus state, while index 3 sets no such state. An index
            // outside 0 to 3 skips the per-wheel styling but still gets the shared states below.
            switch (_currentWheelIndex)
            {
                case 0:
                    View.bg_states_free();
                    View.glowBg_free();
                    View.wheel_free();
                    View.infoPanel_free();
                    View.winPanel_free();
                    View.WinPopupSounds_free_win_sound();
                    View.FSWheelStates_bonus();
                    break;

                case 1:
                    View.bg_states_bonus();
                    View.glowBg_bonus();
                    View.wheel_bonus();
                    View.infoPanel_bonus();
                    View.winPanel_bonus();
                    View.WinPopupSounds_bonus_win_sound();
                    View.FSWheelStates_mega();
                    break;

                case 2:
                    View.bg_states_mega();
                    View.glowBg_mega();
                    View.wheel_mega();
                    View.infoPanel_mega();
                    View.winPanel_mega();
                    View.WinPopupSounds_mega_win_sound();
                    View.FSWheelStates_epic();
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

            // These calls run after the switch for every index, so on this popup the share
            // checkbox stays hidden and collect stays disabled.
            View.ShareChb_hide();
            View.infoPanel_none();
            View.CollectBtn_dis();
            View.WinType_wheelSpin();
            Controller.View.Modes_show();
        }

        public override bool HandleBackKey()
        {
            // Completes with null only while the popup is still open; returning true marks the
            // back key as handled even after completion.
            if (IsCompleted == false)
            {
                Complete(null);
            }

            return true;
        }
    }
}
