/*
 * Builds the footer's controllers over the footer scene node and keeps them in a list.
 * RegisterController both adds a controller to that list and registers it in the container. The
 * footer is filled through RegisterHoodControllers and RegisterAutoSpinPanelControllers before
 * SlotLoadFinished is called. SlotLoadFinished then forwards to each kept controller in the order
 * they were added. Dispose disposes every kept controller that implements IDisposable and empties
 * the list.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.View;
using Solrivex.Features.TooltipQueue;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer
{
    /// <summary>
    /// Builds the footer's controllers over the footer scene and keeps them: each one is also
    /// registered in the slot's container under its own type, so components can reach it there.
    /// The spin controller comes before the ones that look it up, and the fast-spins controller
    /// before the challenges one.
    /// </summary>
    internal class SlotFooter : IDisposable
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// The order of this list is the order of the SlotLoadFinished and Dispose calls.
        /// </summary>
        private readonly List<ISlotController> _controllers = new List<ISlotController>();

        public SlotFooter(ServiceContainer container)
        {
            _container = container;
        }

        public void RegisterAutoSpinPanelControllers(Node autoSpinPanel, Node footer)
        {
            RegisterController(new AutoSpinPanelViewController(new AutoSpinPanelView(autoSpinPanel, footer, _container), _container));

            // The checkbox view gets the footer as its ParentNode and is initialized before its
            // controller is built over it.
            var checkboxView = new AutoSpinCheckboxView(footer) { ParentNode = footer };
            checkboxView.Initialize();
            RegisterController(new AutoSpinCheckboxController(checkboxView, _container));
        }

        public void RegisterHoodControllers(Node footer)
        {
            var orientation = _container.GetService<IOrientationConfiguration>();

            // SpinViewController subscribes to the HUD coordinator in its constructor, so building
            // it here already links it to HUD availability.
            RegisterController(new SpinViewController(new SpinView(footer), _container));

            var totalBetProvider = _container.GetService<ITotalBetControllerProvider>();
            // The total bet and total win controllers come from providers in the container. Each
            // provider is initialized with its view first, and only then is its Controller read
            // and kept.
            totalBetProvider.Initialize(new TotalBetView(footer, orientation));
            RegisterController(totalBetProvider.Controller);

            var totalWinProvider = _container.GetService<ITotalWinControllerProvider>();
            totalWinProvider.Initialize(new TotalWinView(footer, orientation));
            // The cast is there because RegisterController takes an ISlotController.
            RegisterController((ISlotController)totalWinProvider.Controller);

            RegisterController(new ChangeBetButtonsController(new ChangeBetButtonsView(footer), _container));
            // The tooltip queue is resolved through LobbyFacade rather than the slot container and
            // is handed to the max bet view.
            var tooltipQueue = _container.GetService<LobbyFacade>().Resolve<IExtendedTooltipQueue>();
            RegisterController(new MaxBetButtonController(new MaxBetButtonView(footer, tooltipQueue), _container));
            var fastSpinsController = new FastSpinsController(new FastSpinsView(footer), _container);
            RegisterController(fastSpinsController);
            // The challenges controller receives the fast-spins controller instance directly,
            // which is why that one is built and kept in a local first.
            RegisterController(new ChallengesSlotController(new ToastChallengesView(footer), _container, fastSpinsController));
            RegisterController(new GambleButtonController(new GambleButtonView(footer), _container));
            RegisterController(new LevelUpSpeedController(new LevelUpSpeedView(footer), _container));
            // HudStateController is constructed but not kept. It is not in the list, gets no
            // SlotLoadFinished or Dispose from here, and is not added to the container by this
            // class.
            new HudStateController(_container, footer);
        }

        public void RegisterController(ISlotController controller)
        {
            _controllers.Add(controller);
            // The factory returns the same instance each time. Because the key is the runtime
            // type, the controller resolves by its concrete class, not by an interface.
            _container.AddService(controller.GetType(), c => controller);
        }

        public void SlotLoadFinished()
        {
            foreach (var controller in _controllers)
            {
                controller.SlotLoadFinished();
            }
        }

        public void Dispose()
        {
            // Controllers that do not implement IDisposable are only dropped by the Clear below.
            foreach (var controller in _controllers)
            {
                (controller as IDisposable)?.Dispose();
            }
            _controllers.Clear();
        }
    }
}
