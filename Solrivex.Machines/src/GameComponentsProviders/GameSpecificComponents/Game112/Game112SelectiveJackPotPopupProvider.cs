/*
 * Creates this game's selective jackpot popup. It builds a `SelectiveJackpotPopupView` on the
 * provider's root and popup scenes and attaches the game's jackpot controller to it. Every
 * optional constructor argument passes straight through to either the view or the controller.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
  using Solrivex.Common.View;
  using Solrivex.Machines.Slots.Common.Popups.Views;
  using Pulse;
  using Pulse.Content;

  internal class Game112SelectiveJackPotPopupProvider : BasePopupProvider
  {
    public Game112SelectiveJackPotPopupProvider(
      ServiceContainer container,
      IHierarchicContentManager contentManager,
      string sceneName = "scene.scene",
      bool stopBackgroundSound = false,
      bool useTextAnimation = false,
      int textAnimDuration = 0,
      int incrementDuration = 0,
      int? winPositionsSymbolId = null,
      string soundName = null,
      bool closeWithButton = false,
      bool updateJackpotAtClose = true,
      int? countOfFlashCashToTrigger = null)
      : base(container, contentManager, sceneName)
    {
      // The view takes the text animation timings and whether a button closes the popup.
      var popupView = new SelectiveJackpotPopupView(
        container,
        this.RootScene,
        this.PopupScene,
        textAnimDuration,
        incrementDuration,
        closeWithButton);

      var jackpotPopUpController = new Game112SelectiveJackPopPopupController(
        popupView,
        this.Container,
        stopBackgroundSound,
        useTextAnimation,
        winPositionsSymbolId,
        soundName,
        updateJackpotAtClose,
        countOfFlashCashToTrigger);

      // Registering the controller lets the base provider drive it.
      this.Controllers.Add(jackpotPopUpController);
    }
  }
}
