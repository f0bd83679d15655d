/*
 * Start-free-spins popup controller that, on popup close, resumes the listener's state machine
 * only when the free spins mode is not "small". In small mode the matching popup view resumes the
 * game state machine instead, when it enters freespins_small.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.StartFreeSpinsPopup
{
  internal class Game190ExtendedStartFreeSpinsController : ExtendedStartFreeSpinsController
  {
    /// <summary>
    /// Passes every argument through and adds false as the base constructor's last argument.
    /// </summary>
    public Game190ExtendedStartFreeSpinsController(ExtendedStartFreeSpinsPopupView popupView, ServiceContainer container,
      bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode,
      bool useViewUpdater = false, bool defaultPopupOnGroupSwitch = true, bool addPopupIfAddedToCurrentGroupOnGroupSwitch = false)
      : base(popupView, container, stopBackgroundSoundOnStart,
        stopBackgroundSoundOnAdd, useFreespinMode, useViewUpdater, defaultPopupOnGroupSwitch,
        addPopupIfAddedToCurrentGroupOnGroupSwitch, false)
    {
    }

    protected override void ViewOnClosed()
    {
      var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
      if (freeSpinsModeProvider.CurrentMode != "small")
      {
        StateMachineListener.StateMachine.Resume();
      }
    }
  }
}
