/*
 * Checks that a machine is set up to open a video, gets its video node from the icon provider and
 * initializes it, then starts VideoPopupOperation with the machine and node. Each failure stops
 * the flow without a popup: a configuration failure, a null node or an exception. Each one records
 * a popup-failed event with its own reason and queues a VideoErrorToast. If the exception comes
 * after the node was obtained, the node is also disposed on the game context.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.Util;
using Solrivex.Features.MachineVideo.ClientEvents;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.MachineVideo
{

    public class PlayMachineVideoOperation : AsyncOperationBase
    {
        private readonly Machine _machine;
        private readonly Game _game;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly IToastShower _toastShower;
        private readonly IMachineVideoClientEvents _machineVideoClientEvents;

        public PlayMachineVideoOperation(Machine machine, IOperationContext context, Game game, IGameIconProvider gameIconProvider, IToastShower toastShower, IMachineVideoClientEvents machineVideoClientEvents)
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
            // All three must hold: a non-null machine, the "open_video" action, and a "url"
            // parameter that is not blank; a url of "   " counts as missing.
            if (_machine == null || _machine.Action != "open_video" || string.IsNullOrWhiteSpace(_machine.TryGetParam<string>("url")))
            {
                _machineVideoClientEvents.TrackVideoPopupFailed(_machine, "Video configuration error");
                _toastShower.QueryToast(new VideoErrorToast());
                return;
            }

            // Declared outside the try so the catch block can still reach and dispose a node that
            // was obtained before Initialize threw.
            Node machineVideo = null;
            try
            {
                machineVideo = _gameIconProvider.TryGetVideo(_machine);
                if (machineVideo == null)
                {
                    _machineVideoClientEvents.TrackVideoPopupFailed(_machine, "Video load error");
                    _toastShower.QueryToast(new VideoErrorToast());
                    return;
                }

                // Kept inside the try so an exception from initializing is reported and handled
                // the same way as one from TryGetVideo.
                machineVideo.Initialize();
            }
            catch (Exception e)
            {
                _machineVideoClientEvents.TrackVideoPopupFailed(_machine, "Video load error: " + e.ToString());
                _toastShower.QueryToast(new VideoErrorToast());
                if (machineVideo != null)
                {
                    // Disposal is queued onto the game's context with MarshalAsync and not
                    // awaited, so the operation returns without waiting for it.
                    ContextMarshaller.MarshalAsync(_game, () => machineVideo.Dispose());
                }
                return;
            }

            // From here the popup operation receives the initialized node; this operation neither
            // disposes it nor waits on the game context afterwards, because of
            // ConfigureAwait(false).
            await Context.StartOperation<VideoPopupOperation>(_machine, machineVideo).ConfigureAwait(false);
        }
    }
}
