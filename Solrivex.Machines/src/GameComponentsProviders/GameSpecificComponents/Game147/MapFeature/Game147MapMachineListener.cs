/*
 * Turns spin state machine callbacks into calls on the map feature. The map is closed and its open
 * button blocked when a spin accelerates or when a bonus or scatter starts, and the button stays
 * blocked while free spins begin or recover. The button is unblocked by the end free spins popup,
 * by a bonus ending outside free spins, and by a spin stopping with neither free spins nor a
 * bonus. Each handler calls the feature directly and keeps no state of its own.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.MapFeature
{
    public class Game147MapMachineListener : StateMachineListener
    {
        private readonly IGame147MapFeature _mapFeature;

        public Game147MapMachineListener(ServiceContainer container, IGame147MapFeature mapFeature)
            : base(container)
        {
            _mapFeature = mapFeature;
        }

        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeature.CloseMap();
            _mapFeature.BlockButtons(true);
        }

        public override void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeature.CloseMap();
            _mapFeature.BlockButtons(true);
        }

        public override void OnEndBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // During free spins the button stays blocked, and the end free spins popup unblocks it
            // later.
            if (!currentResponse.IsFreeSpins)
            {
                _mapFeature.BlockButtons(false);
            }
        }

        public override void OnScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeature.CloseMap();
            _mapFeature.BlockButtons(true);
        }

        public override void OnStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Blocks the button when the stopped spin leads into free spins or a bonus, and
            // unblocks it otherwise.
            _mapFeature.BlockButtons(currentResponse.IsFreeSpins || currentResponse.IsBonus);
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeature.BlockButtons(true);
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeature.BlockButtons(true);
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeature.BlockButtons(false);
        }
        
    }
}
