/*
 * Builds the extended end-of-free-spins popup. It creates the view on the provider's root and
 * popup scenes and an ExtendedEndFreeSpinsPopupController wired to it, passing the respin and
 * base-game group names through. Component creation through CreateComponents is replaced by an
 * empty override, and the constructor builds the components itself once those names are stored.
 */
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    internal class ExtendedEndFreeSpinsPopupProvider : EndFreeSpinsPopupProvider
    {
        protected ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController> _view;
        protected string[] _respinsName;
        protected string[] _baseGameFS;

        public Node Holder => PopupScene;

        public ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController> View => _view;

        public ExtendedEndFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false,
            string[] respinsName = null, string[] baseGameFS = null, bool useViewUpdater = false) 
            : base(container, contentManager, sceneName, false, false, false, false)
        {
            // Respin names get the same "freeRespin" default as the controller. Base-game names
            // may stay null, in which case the controller falls back to "free".
            _respinsName = respinsName ?? new [] {"freeRespin"};
            _baseGameFS = baseGameFS;
            // Runs after both name fields are set because the controller is built from them.
            CreateOverridedComponents(container, contentManager, sceneName, stopBackgroundSound, useFreespinMode, closeOnAnimFinished, useViewUpdater);
        }

        /// <summary>
        /// Empty on purpose, so this provider's only components are the ones
        /// CreateOverridedComponents creates.
        /// </summary>
        protected override void CreateComponents(ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false,
            bool useViewUpdater = false) { }

        protected virtual void CreateOverridedComponents(ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false,
            bool useViewUpdater = false)
        {
            _view = new ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController>(RootScene,
                PopupScene, container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);

            // shareRespins is fixed to true and no no-win modes are passed. As a result, respin
            // closes share (when sharing is enabled), and SetWinNode runs in every mode.
            var controller = new ExtendedEndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode,
                _respinsName, _baseGameFS, useViewUpdater, true);
            Controllers.Add(controller);
        }
    }
}
