/*
 * Controls the video popup view for a VideoPopupOperation. It receives the machine and video node,
 * hands the node to the view, reports the popup as displayed on initialize, and on close reports
 * closing and completes the operation. The displayed event reads _machine, so SetMachineVideo has
 * to be called before OnInitialize runs.
 */
using Solrivex.BaseViews.ControllerHelper;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.Util.Techno.UI.Buttons;
using Solrivex.Lobby.Lobby.MachineVideo.ClientEvents;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.MachineVideo
{
    public class VideoPopupController : OperationControllerBase<VideoPopupOperation, VideoPopup>
    {

        private readonly IMachineVideoClientEvents _machineVideoClientEvents;
        private Machine _machine;

        public VideoPopupController(VideoPopup view, VideoPopupOperation operation, IMachineVideoClientEvents machineVideoClientEvents)
            : base(view, operation)
        {
            _machineVideoClientEvents = machineVideoClientEvents;
        }

        public void SetMachineVideo(Machine machine, Node machineVideo)
        {
            _machine = machine; 
            View.SetVideo(machineVideo);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Sends with whatever _machine holds at this point. TrackVideoPopupDisplayed reads
            // machine.Id, so _machine must already be set.
            _machineVideoClientEvents.TrackVideoPopupDisplayed(_machine);
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        void CloseClicked()
        {
            // Completing with VoidType.Value ends the popup. The back-key path in
            // VideoPopupOperation sends the same closed event.
            _machineVideoClientEvents.TrackVideoPopupClosed(_machine);
            Operation.Complete(VoidType.Value);
        }
    }
}
