/*
 * Controller for the video popup that puts the video node into the view and reports the popup as
 * displayed and closed. Its close button completes the popup operation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.MachineVideo.ClientEvents;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Scene;

namespace Solrivex.Features.MachineVideo
{
    public class VideoPopupController : OperationControllerBase<VideoPopupOperation, VideoPopup>
    {
        private readonly IMachineVideoClientEvents _machineVideoClientEvents;
        private Machine _machine;

        public VideoPopupController(VideoPopup view, VideoPopupOperation operation, IMachineVideoClientEvents machineVideoClientEvents) : base(view, operation)
        {
            _machineVideoClientEvents = machineVideoClientEvents;
        }

        /// <summary>
        /// The machine stored here is read by OnInitialize and CloseClicked, so it must be set
        /// first; VideoPopupOperation sets it right after creating the controller.
        /// </summary>
        public void SetMachineVideo(Machine machine, Node machineVideo)
        {
            _machine = machine;
            View.SetVideo(machineVideo);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _machineVideoClientEvents.TrackVideoPopupDisplayed(_machine);
            // Subscribed here and unsubscribed in OnStop, so a stopped controller no longer reacts
            // to the close button.
            View.CloseBtnClicked += CloseClicked;
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.CloseBtnClicked -= CloseClicked;
        }

        /// <summary>
        /// Reports the close before completing the operation with VoidType.Value.
        /// </summary>
        private void CloseClicked()
        {
            _machineVideoClientEvents.TrackVideoPopupClosed(_machine);
            Operation.Complete(VoidType.Value);
        }
    }
}
