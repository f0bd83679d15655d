  /*
   * Bridges the game state machine to the Game120 start-free-spins popup: entering the
   * begin-free-spins popup state hands both spin responses to the controller's ShowPopup, which
   * displays the popup and picks its animation.
   */
  using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
internal class Game120StartFreeSpinsPopupMachineListener : StateMachineListener
{
private readonly Game120StartFreeSpinsPopupController _startFreeSpinsPopupController;

public Game120StartFreeSpinsPopupMachineListener(ServiceContainer container, Game120StartFreeSpinsPopupController startFreeSpinsPopupController) : base(container)
{
_startFreeSpinsPopupController = startFreeSpinsPopupController;
}

public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
{
_startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
}
}
}
