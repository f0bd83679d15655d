/*
 * Drives the chip-challenge start popup. On initialize it reports Displayed, shows the challenge's
 * chip type and wires OK to OnCloseBtnClicked. OnCloseBtnClicked reports Closed and completes the
 * operation; the back key reaches it through the operation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenChipChallengeStartPopupController : OperationControllerBase<HalloweenChipChallengeStartPopupOperation, HalloweenChipChallengeStartPopupView>
    {
        private readonly IHalloweenClientEvents _clientEvents;

        public HalloweenChipChallengeStartPopupController(
            HalloweenChipChallengeStartPopupView view, HalloweenChipChallengeStartPopupOperation operation, IHalloweenClientEvents clientEvents) 
            : base(view, operation)
        {
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // A missing map index or start time falls back to its type's default value through
            // GetValueOrDefault.
            _clientEvents.StartChallengePopup(HalloweenStartChallengePopupEventValue.Displayed, Operation.Challenge.MapIndex.GetValueOrDefault(), Operation.Challenge.ChallengeStart.GetValueOrDefault());

            // The chip type is sent unconditionally, straight from the challenge DTO.
            View.Chip_type.SendEventIfNeeded(Operation.Challenge.ChipType);

            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OnCloseBtnClicked);
            View.Modes_show();
        }

        /// <summary>
        /// Guarded by IsCompleted, so a second click or a back key after completion does not send
        /// Closed or complete the operation again.
        /// </summary>
        public void OnCloseBtnClicked()
        {
            if (!Operation.IsCompleted)
            {
                _clientEvents.StartChallengePopup(HalloweenStartChallengePopupEventValue.Closed, 
                    Operation.Challenge.MapIndex.GetValueOrDefault(), 
                    Operation.Challenge.ChallengeStart.GetValueOrDefault());
                Operation.Complete(VoidType.Value);
            }
        }
    }
}
