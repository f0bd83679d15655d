/*
 * Start-free-spins popup view that subscribes the close event for the freespins_small state and
 * resumes the game state machine each time the view enters that state. This covers the small mode,
 * in which the controller's close handler does not resume.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Scene;
using Pulse;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.StartFreeSpinsPopup
{
  public class Game190ExtendedStartFreeSpinsPopupView : ExtendedStartFreeSpinsPopupView
  {
    public Game190ExtendedStartFreeSpinsPopupView(Node parent, Node view,
      ServiceContainer container) : base(parent, view, true, container, false)
    {
      const string startFreeSpinsSmallStateId = "freespins_small";
      
      SubscribeCloseEventWithFreeSpinMode(container, view, startFreeSpinsSmallStateId);
      view.StateMachine.FindStateById(startFreeSpinsSmallStateId).Entered += () =>
      {
        container.GetService<IGameStateMachineProvider>().GameStateMachine.Resume();
      };
    }
  }
}
