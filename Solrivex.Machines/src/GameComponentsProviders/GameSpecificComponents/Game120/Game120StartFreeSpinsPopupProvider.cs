/*
 * Creates the Game120 start-free-spins popup for a slot game. The base provider, given the scene
 * name, supplies RootScene and PopupScene; the view is built over them, and its controller is
 * added to the provider's controllers. The constructor flags pass straight through:
 * startWithButton and useFreeSpinMode go to the view, and the two sound flags plus useFreeSpinMode
 * go to the controller.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
internal class Game120StartFreeSpinsPopupProvider : BasePopupProvider
{
private Game120StartFreeSpinsPopupView _view;

public Game120StartFreeSpinsPopupView View
{
get
{
return _view;
}
}
public Game120StartFreeSpinsPopupProvider(ServiceContainer container, Pulse.Content.IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false) : base(container, contentManager, sceneName)
{
_view = new Game120StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);

var controller = new Game120StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode);
 
Controllers.Add(controller);
}
}
}
