/*
 * Popup operation that carries a machine and its already initialized video node into the popup
 * controller. It finishes with no result value, either from the controller's close handler or from
 * the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Lobby.Lobby.MachineVideo.ClientEvents;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.MachineVideo
{
    public class VideoPopupOperation : PopupOperation<VideoPopupController, VideoPopup, VoidType>
    {
        private readonly Machine _machine;
        private readonly Node _machineVideo;
        private readonly IMachineVideoClientEvents _machineVideoClientEvents;

        public VideoPopupOperation(Machine machine, Node machineVideo, IOperationContext context, IControllerFactory
                                                                                                      controllerFactory,
                                   IMachineVideoClientEvents machineVideoClientEvents)
            : base(context, controllerFactory)
        {
            _machine = machine;
            _machineVideo = machineVideo;
            _machineVideoClientEvents = machineVideoClientEvents;
        }

        protected override void InitControllerAndView(out VideoPopupController controller, out VideoPopup view)
        {
            base.InitControllerAndView(out controller, out view);
            // Runs after the base creates the controller and view, so the controller can forward
            // the video node to the view right away.
            controller.SetMachineVideo(_machine, _machineVideo);
        }

        public override bool HandleBackKey()
        {
            // Once the operation has completed, for example after the close handler ran, a back
            // press sends no second closed event and does not complete again.
            if (!IsCompleted)
            {
				_machineVideoClientEvents.TrackVideoPopupClosed (_machine);
                Complete(VoidType.Value);
            }
            // Returns true even when already completed, so the back key always counts as handled
            // by this popup.
            return true;
        }
    }
}
