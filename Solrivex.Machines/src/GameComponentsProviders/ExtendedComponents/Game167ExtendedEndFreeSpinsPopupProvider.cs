/*
 * An end-of-free-spins popup provider that builds its own view and controller in place of the base
 * class's. The base constructor gets false for all four flags, and CreateComponents is overridden
 * as empty. The caller's stopBackgroundSound, useFreespinMode, closeOnAnimFinished and
 * useViewUpdater therefore reach only CreateOverridedComponents, which runs at the end of this
 * constructor. There, the view is built over RootScene and PopupScene with the
 * EndFreeSpinsPriceFormatter service, and one controller wrapping that view is added to
 * Controllers.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    internal class Game167ExtendedEndFreeSpinsPopupProvider : EndFreeSpinsPopupProvider
    {
        /// <summary>
        /// Exposes the popup scene node under another name.
        /// </summary>
        public Node Holder { get { return PopupScene; } }
        public Game167ExtendedEndFreeSpinsPopupView<Game167ExtendedEndFreeSpinsPopupController> View { get { return _view; } }

        protected Game167ExtendedEndFreeSpinsPopupView<Game167ExtendedEndFreeSpinsPopupController> _view;

        protected string[] _respinsName;
        protected string[] _baseGameFS;

        public Game167ExtendedEndFreeSpinsPopupProvider(Pulse.ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false,
            bool useFreespinMode = false, bool closeOnAnimFinished = false, string[] respinsName = null, string[] baseGameFS = null, bool useViewUpdater = false)
            : base(container, contentManager, sceneName, false, false, false, false)
        {
            // A null respinsName falls back to a one-element array; baseGameFS has no default and
            // may stay null.
            _respinsName = respinsName ?? new string[] { "freeRespin" };
            _baseGameFS = baseGameFS;
            // Called after both arrays are stored, so the controller receives the final values
            // rather than nulls.
            CreateOverridedComponents(container, contentManager, sceneName, stopBackgroundSound, useFreespinMode, closeOnAnimFinished, useViewUpdater);
        }

        protected override void CreateComponents(Pulse.ServiceContainer container,  IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false, bool useViewUpdater = false)
        {
            //not used
        }

        /// <summary>
        /// Because this virtual method is called from the constructor, a subclass override runs
        /// before the subclass's own constructor body has set any of its fields.
        /// </summary>
        protected virtual void CreateOverridedComponents(Pulse.ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false, bool useViewUpdater = false)
        {
            _view = new Game167ExtendedEndFreeSpinsPopupView<Game167ExtendedEndFreeSpinsPopupController>(RootScene, PopupScene,
                container.GetService<EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);

            var finalController = new Game167ExtendedEndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode, _respinsName, _baseGameFS, useViewUpdater);
            Controllers.Add(finalController);
        }
    }
}
