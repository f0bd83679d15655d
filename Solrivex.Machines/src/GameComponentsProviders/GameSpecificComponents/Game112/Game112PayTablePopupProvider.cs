/*
 * Wires the pay table popup for this game by pairing the standard pay table view with the game's
 * own controller, which writes the payout values.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
  using Solrivex.Machines.Slots.Common.Popups.Views;
  using Pulse;

  public class Game112PayTablePopupProvider : PaytablePopupProvider
  {
    public Game112PayTablePopupProvider(ServiceContainer container, bool stopBackgroundSound = false)
      : base(container, stopBackgroundSound)
    {
    }

    /// <summary>
    /// Builds the view on the provider's root and HUD pay table node, then passes the
    /// background-sound flag on to the controller.
    /// </summary>
    protected override void Init()
    {
      var payTablePopupView = new PayTablePopupView(Container, this.Root, HudProvider.PayTable);

      this.PayTablePopupController = new Game112PayTablePopupController(
        payTablePopupView,
        Container,
        StopBackgroundSound);
    }
  }
}
