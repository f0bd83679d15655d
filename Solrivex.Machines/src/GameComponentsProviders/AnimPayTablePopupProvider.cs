/*
 * Builds the pay-table popup from an animated view. The constructor flags are kept in properties
 * that only this class can set, and Init passes them into the view, which is then wrapped by a
 * pay-table controller.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{

    public class AnimPayTablePopupProvider : PaytablePopupProvider
    {
        protected bool UseIconResourceProvider { get; private set; }
        protected bool ClearEffects { get; private set; }
        protected bool ResetPosition { get; private set; }

        public AnimPayTablePopupProvider(ServiceContainer container, bool stopBackgroundSound = false,
            bool useIconResourceProvider = true, bool clearEffects = false, bool resetPosition = false) : base(container, stopBackgroundSound)
        {
            this.UseIconResourceProvider = useIconResourceProvider;
            this.ClearEffects = clearEffects;
            this.ResetPosition = resetPosition;
        }

        protected override void Init()
        {
            // The view is attached to the parent of Root cast to a scene node; if that parent is
            // not a Node, the cast yields null and null is what the view receives.
            var view = new AnimPayTablePopupView(Container, Root.Parent as Pulse.Scene.Node, HudProvider.PayTable, UseIconResourceProvider, ClearEffects, ResetPosition);
            PayTablePopupController = new PayTablePopupController(view, Container, StopBackgroundSound);
        }

    }
}
