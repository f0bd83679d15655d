/*
 * Lets callers adjust the free-spins popup view just before it is shown and just before it is
 * closed. Each hook is an optional delegate. It receives the view and the state machine's current
 * spin response at the moment of the call; the closing hook also gets the service container.
 */
using System;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins
{
    public class FreeSpinsPopupViewUpdater : IFreeSpinsPopupViewUpdater
    {
        /// <summary>
        /// Both hooks stay null when only the single-argument constructor is used, so both updates
        /// do nothing.
        /// </summary>
        protected Action<Node, ISpinResponse> updateBeforeShowViewAction;
        protected Action<ServiceContainer, Node, ISpinResponse> updateBeforeCloseViewAction;

        protected ServiceContainer _container;
        protected GameStateMachine<ISpinResponse> _gameStateMachine;

        public FreeSpinsPopupViewUpdater(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }
        
        /// <summary>
        /// Chains to the other constructor first, so the container and state machine are set before
        /// the hooks are stored.
        /// </summary>
        public FreeSpinsPopupViewUpdater(ServiceContainer container, Action<Node, ISpinResponse> updateBeforeShowViewAction,  
            Action<ServiceContainer, Node, ISpinResponse> updateBeforeCloseViewAction = null) : this (container)
        {
            this.updateBeforeShowViewAction = updateBeforeShowViewAction;
            this.updateBeforeCloseViewAction = updateBeforeCloseViewAction;
        }

        public void UpdateViewBeforeShowingPopup(Node view)
        {
            // The response is read when the popup is about to show, not when the updater was
            // created.
            updateBeforeShowViewAction?.Invoke(view, _gameStateMachine.CurrentResponse);
        }

        public void UpdateViewBeforeClosingPopup(Node view)
        {
            updateBeforeCloseViewAction?.Invoke(_container, view, _gameStateMachine.CurrentResponse);
        }
    }
}
