/*
 * End-of-free-spins popup provider that replaces the view and controller with the Game184 types.
 * Both receive "freeRespin" as their no-win/lose mode list, and the controller also receives the
 * share-respins setting stored by this provider.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Content;
using Pulse;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.StartFreeSpinsPopup
{
    internal class Game184ExtendedEndFreeSpinsPopupProvider : ExtendedEndFreeSpinsPopupProvider
    {
        /// <summary>
        /// Passed to the controller as its shareRespins argument.
        /// </summary>
        private readonly bool _shareRespins;

        public Game184ExtendedEndFreeSpinsPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene",
            bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false,
            string[] respinsName = null, string[] baseGameFS = null, bool useViewUpdater = false,
            bool shareRespins = false) : base(container, contentManager, sceneName, stopBackgroundSound,
            useFreespinMode, closeOnAnimFinished, respinsName, baseGameFS, useViewUpdater)
        {
            _shareRespins = shareRespins;
        }

        protected override void CreateOverridedComponents(ServiceContainer container,
            IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene",
            bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false,
            bool useViewUpdater = false)
        {
            // Assigns the inherited _view. The price formatter is resolved from the container
            // passed in, not from the inherited Container.
            _view = new Game184ExtendedEndFreeSpinsPopupView(RootScene, PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(),
                closeOnAnimFinished, new List<string> { "freeRespin" });
            // Receives stopBackgroundSound directly; it forwards false to its own base and applies
            // the flag itself.
            var controller = new Game184ExtendedEndFreeSpinsPopupController(_view, Container, stopBackgroundSound,
                useFreespinMode, _respinsName, _baseGameFS, useViewUpdater, _shareRespins, new List<string> { "freeRespin" });

            Controllers.Add(controller);
        }
    }
}
