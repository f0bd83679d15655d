/*
 * Provider that replaces the base end-of-free-spins popup parts with the Game190 view and
 * controller. CreateOverridedComponents builds the view over RootScene and PopupScene with the
 * price formatter from the container. It stores the view in the inherited _view field and hands
 * that same view to a new controller, which it adds to Controllers. Both view and controller get a
 * list holding only "freeRespin" as their no-win/lose modes. The shareRespins setting is not given
 * to the base constructor; it is kept here and passed only to the controller.
 */
using System.Collections.Generic;
using Autofac;
using Pulse;
using Pulse.Content;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.FreeSpinsPopup
{
    internal class Game190ExtendedEndFreeSpinsPopupProvider : ExtendedEndFreeSpinsPopupProvider
    {
        private readonly bool _shareRespins;

        /// <summary>
        /// The default shareRespins here is false, while the controller's own default is true, so a
        /// caller that omits it gets non-shared respins through this provider.
        /// </summary>
        public Game190ExtendedEndFreeSpinsPopupProvider(ServiceContainer container,
                                              IHierarchicContentManager contentManager,
                                              string sceneName = "scene_mobile.scene",
                                              bool stopBackgroundSound = false,
                                              bool useFreespinMode = false,
                                              bool closeOnAnimFinished = false,
                                              string[] respinsName = null,
                                              string[] baseGameFS = null,
                                              bool useViewUpdater = false,
                                              bool shareRespins = false)
            : base(container, contentManager, sceneName, stopBackgroundSound, useFreespinMode, closeOnAnimFinished, respinsName, baseGameFS, useViewUpdater)
        {
            // _shareRespins is set in the constructor body and read when the controller is built
            // in CreateOverridedComponents.
            _shareRespins = shareRespins;
        }

        protected override void CreateOverridedComponents(ServiceContainer container,
                                                          IHierarchicContentManager contentManager,
                                                          string sceneName = "scene_mobile.scene",
                                                          bool stopBackgroundSound = false,
                                                          bool useFreespinMode = false,
                                                          bool closeOnAnimFinished = false,
                                                          bool useViewUpdater = false)
        {
            // The close modes are a fresh list holding only "freeRespin", so the list of
            // no-win/lose close modes is fixed here and cannot be set by the caller.
            _view = new Game190ExtendedEndFreeSpinsPopupView(RootScene,
                                                   PopupScene,
                                                   container.GetService<EndFreeSpinsPriceFormatter>(),
                                                   closeOnAnimFinished,
                                                   new List<string>() { "freeRespin" });

            // The respin and base-game names come from the inherited _respinsName and _baseGameFS
            // fields, not from parameters of this method.
            Game190ExtendedEndFreeSpinsPopupController controller = new Game190ExtendedEndFreeSpinsPopupController(
                                                                                    _view,
                                                                                    Container,
                                                                                    stopBackgroundSound,
                                                                                    useFreespinMode,
                                                                                    _respinsName,
                                                                                    _baseGameFS,
                                                                                    useViewUpdater,
                                                                                    _shareRespins,
                                                                                    new List<string>() { "freeRespin" });

            // The controller is kept only through Controllers; nothing else in this class holds a
            // reference to it.
            Controllers.Add(controller);
        }
    }
}
