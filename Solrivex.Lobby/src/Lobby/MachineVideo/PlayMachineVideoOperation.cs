/*
 * Opens a machine's video popup. It first checks the machine's video configuration, then obtains
 * and initializes the video node from the icon provider, and finally starts a VideoPopupOperation
 * with that node and awaits it. Each failure path reports a popup failure with a reason, queues a
 * VideoErrorToast and returns without opening the popup.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Toasts;
using Solrivex.Lobby.Lobby.MachineVideo.ClientEvents;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Scene;
using Solrivex.Features.Common.Util;

namespace Solrivex.Lobby.Lobby.MachineVideo
{
    public class PlayMachineVideoOperation : AsyncOperationBase
    {
        private readonly Machine _machine;
        private readonly Game _game;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly IToastShower _toastShower;
        private readonly IMachineVideoClientEvents _machineVideoClientEvents;

        public PlayMachineVideoOperation(Machine machine, IOperationContext context, Game game,
                                         IGameIconProvider gameIconProvider, IToastShower toastShower,
                                         IMachineVideoClientEvents machineVideoClientEvents)
            : base(context)
        {
            _machine = machine;
            _game = game;
            _gameIconProvider = gameIconProvider;
            _toastShower = toastShower;
            _machineVideoClientEvents = machineVideoClientEvents;
        }

        protected override async Task InternalExecute()
        {
            // The machine must exist, have the action "open_video" and have a non-blank "url"
            // param. A missing url falls back to "", so it fails this check.
            if (_machine == null || _machine.Action != "open_video" || string.IsNullOrWhiteSpace(_machine.TryGetParam("url", "")))
            {
                _machineVideoClientEvents.TrackVideoPopupFailed(_machine, "Video configuration error");
                _toastShower.QueryToast(new VideoErrorToast());
                return;
            }
            Node machineVideo = null;
            try
            {
                machineVideo = _gameIconProvider.TryGetVideo(_machine);
                // A null result means no video node is available for this machine.
                if (machineVideo == null)
                {
                    _machineVideoClientEvents.TrackVideoPopupFailed(_machine, "Video load error");
                    _toastShower.QueryToast(new VideoErrorToast());
                    return;
                }
                machineVideo.Initialize();
            }
            catch (Exception ex)
            {
                // Concatenating the exception appends its ToString, which includes the type,
                // message and stack trace.
                _machineVideoClientEvents.TrackVideoPopupFailed(_machine, "Video load error: " + ex);
                _toastShower.QueryToast(new VideoErrorToast());
                // The node can be non-null here only if Initialize threw. Its disposal is
                // marshalled onto the game's context, and the operation returns without waiting
                // for it.
                if (machineVideo != null)
                {
                    ContextMarshaller.MarshalAsync(_game, () =>
                    {
                        machineVideo.Dispose();
                    });
                }
                return;
            }
            // The initialized node is handed to the popup operation. ConfigureAwait(false) means
            // the rest of this method does not need to resume on the caller's context.
            await Context.StartOperation<VideoPopupOperation>(_machine, machineVideo).ConfigureAwait(false);
        }

    }
}
