/*
 * Popup operation that holds the machine and its video node, hands both to the controller when the
 * controller and view are created, and closes on the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.MachineVideo.ClientEvents;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Scene;

namespace Solrivex.Features.MachineVideo
{
    public class VideoPopupOperation : PopupOperation<VideoPopupController, VideoPopup, VoidType>
    {
        private readonly Machine _machine;
        private readonly Node _machineVideo;
        private readonly IMachineVideoClientEvents _machineVideoClientEvents;

        public VideoPopupOperation(Machine machine, Node machineVideo, IOperationContext context,
            IControllerFactory controllerFactory, IMachineVideoClientEvents machineVideoClientEvents) : base(context, controllerFactory)
        {
            _machine = machine;
            _machineVideo = machineVideo;
            _machineVideoClientEvents = machineVideoClientEvents;
        }

        /// <summary>
        /// The base creates the controller and view; the machine and node are passed on right away
        /// so the controller has them when it initializes.
        /// </summary>
        protected override void InitControllerAndView(out VideoPopupController controller, out VideoPopup view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetMachineVideo(_machine, _machineVideo);
        }

        /// <summary>
        /// Reports the close and completes only while the operation is still open, so repeated back
        /// presses send one closed event. It returns true in either case, so the back key is always
        /// consumed.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                _machineVideoClientEvents.TrackVideoPopupClosed(_machine);
                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
