/*
 * Decides when the footer HUD may take player input and announces it through events. The HUD
 * counts as available only while no popup is shown and the "idle" or "regularSpin" state of the
 * game state machine is entered. State-machine callbacks and popup show or hide events raise
 * Available or Unavailable as play moves on. Enable and EnableHud check IsAvailable again before
 * raising anything, while Disable and DisableHud raise their events with no check. All services
 * are read in the constructor, so the container must already hold SlotSession,
 * ISlotPopupCoordinator and IGameStateMachineProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Footer
{
    internal class HudCoordinator : StateMachineListener, IHudCoordinator
    {
        #region protected fields
        
        protected readonly ServiceContainer _container;
        protected readonly SlotSession _slotSession;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ISlotPopupCoordinator _slotPopupCoordinator;
        
        /// <summary>
        /// Ids looked up with FindStateById in IsAvailable; adding an id here makes the HUD
        /// available while that state is entered.
        /// </summary>
        protected readonly List<string> _interactiveStates = new List<string>
        {
            "idle",
            "regularSpin"
        };
        #endregion
        public HudCoordinator(ServiceContainer container) : base(container)
        {
            _container = container;
            _slotSession = container.GetService<SlotSession>();
            
            _slotPopupCoordinator = container.GetService<ISlotPopupCoordinator>();
            // Subscribed in the constructor, so popup changes reach this object from the moment it
            // is built.
            _slotPopupCoordinator.PopupHidden += OnPopupHidden;
            _slotPopupCoordinator.PopupShown += OnPopupShown;
            
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// Every event starts with an empty delegate, so raising it with no subscribers does not
        /// throw a NullReferenceException.
        /// </summary>
        public event Action Available = () => { };
        public event Action Unavailable = () => { };

        public event Action HudDisable = () => { };
        public event Action HudEnable = () => { };
        
        public event Action Enabled = () => { };
        public event Action Disabled = () => { };

        #region properties

        /// <summary>
        /// True only when no popup is shown and at least one listed state has Status Entered; for
        /// example, idle entered while a popup is open gives false.
        /// </summary>
        public virtual bool IsAvailable => 
            !_slotPopupCoordinator.IsPopupShown && _interactiveStates.Any(s => _gameStateMachine.RootState.FindStateById(s).Status == Pulse.Fsm.StateStatus.Entered || _gameStateMachine.RootState.FindStateById(s).Status == Pulse.Fsm.StateStatus.Entered);

        /// <summary>
        /// Bet changes are allowed outside free spins, or on a free-spins response whose
        /// FreeSpinsInfo.Event is "finished" or "started"; any other event blocks them.
        /// </summary>
        public virtual bool CanChangeBet => 
            !_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started";
        #endregion

        #region private methods
        
        /// <summary>
        /// Lets subclasses raise Available, since a C# event can only be invoked from the class
        /// that declares it.
        /// </summary>
        protected void RasiseAvailable()
        {
            Available();
        }

        /// <summary>
        /// Any popup makes the HUD unavailable, whatever the current state.
        /// </summary>
        void OnPopupShown(string popupId, ISlotPopupView slotPopupView)
        {
            Unavailable();
        }

        void OnPopupHidden(string popupId, ISlotPopupView slotPopupView)
        {
            // Availability is computed again rather than assumed, so closing a popup while a spin
            // runs keeps the HUD locked.
            if (IsAvailable)
                Available();
        }
        #endregion
        
        #region solrivex api

        public override void OnRegularSpinsExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            Unavailable();
        }

        public override void OnIdleExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            Unavailable();
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            Unavailable();
        }

        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            Unavailable();
        }

        /// <summary>
        /// Checks only the popup here, not the full IsAvailable state test.
        /// </summary>
        public override void OnRegularSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if(!_slotPopupCoordinator.IsPopupShown)
                Available();
        }

        public override void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            Unavailable();
        }

        /// <summary>
        /// Leaving a bonus raises Enabled, not Available.
        /// </summary>
        public override void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            Enabled();
        }

        public override void OnScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            Unavailable();
        }

        public override void OnIdleEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if(!_slotPopupCoordinator.IsPopupShown)
                Available();
        }

        /// <summary>
        /// Raises Available only if IsAvailable holds; otherwise nothing is raised.
        /// </summary>
        public void Enable()
        {
            if (IsAvailable)
            {
                Available();
            }
        }

        public void Disable()
        {
            Unavailable();
        }

        public void EnableHud()
        {
            if (IsAvailable)
            {
                HudEnable();
            }
        }

        /// <summary>
        /// Raises HudDisable with no check, unlike EnableHud, which can refuse.
        /// </summary>
        public void DisableHud()
        {
            HudDisable();
        }
        #endregion
    }
}
