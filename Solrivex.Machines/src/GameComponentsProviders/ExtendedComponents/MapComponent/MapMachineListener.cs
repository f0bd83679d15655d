/*
 * Keeps the map out of the way during features by reacting when state machine states are entered.
 * Acceleration, bonus and scatter close the map and block its button. The start of free spins and
 * free spin recovery block the button, and the end-of-free-spins popup unblocks it. The end of a
 * scatter or a bonus unblocks it only when the current response is not in free spins.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.MapComponent
{
    public class MapMachineListener : StateMachineListener
    {
        private readonly IMapFeatureComponent _mapFeatureComponent;
        public MapMachineListener(ServiceContainer container, IMapFeatureComponent mapFeatureComponent) : base(container)
        {
            _mapFeatureComponent = mapFeatureComponent;
        }

        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeatureComponent.CloseMap();
            _mapFeatureComponent.BlockButtons(true);
        }

        public override void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeatureComponent.CloseMap();
            _mapFeatureComponent.BlockButtons(true);
        }

        public override void OnEndScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (!currentResponse.IsFreeSpins)
            {
                _mapFeatureComponent.BlockButtons(false);
            }
        }

        public override void OnEndBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (!currentResponse.IsFreeSpins)
            {
                _mapFeatureComponent.BlockButtons(false);
            }
        }

        public override void OnScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeatureComponent.CloseMap();
            _mapFeatureComponent.BlockButtons(true);
        }

        public override void OnStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Works in both directions: a stop with neither free spins nor bonus re-enables the
            // button that OnAccelerateEntered blocked.
            _mapFeatureComponent.BlockButtons(currentResponse.IsFreeSpins || currentResponse.IsBonus);
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeatureComponent.BlockButtons(true);
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeatureComponent.BlockButtons(true);
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _mapFeatureComponent.BlockButtons(false);
        }
    }
}
