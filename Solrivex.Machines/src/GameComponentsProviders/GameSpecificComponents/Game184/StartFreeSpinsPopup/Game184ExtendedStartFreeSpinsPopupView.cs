/*
 * Ties the start popup's scene node to this game's free-spin flow, passing the parent, the scene
 * node, two true flags and the container to the base.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.StartFreeSpinsPopup
{
    /// <summary>
    /// Start popup view that closes through the "freespins_freeRespin" free-spin mode.
    /// </summary>
    public class Game184ExtendedStartFreeSpinsPopupView : ExtendedStartFreeSpinsPopupView
    {
        public Game184ExtendedStartFreeSpinsPopupView(Node parent, Node view, ServiceContainer container) :
            base(parent, view, true, container, true)
        {
            // Runs once per view, after the base constructor, with the same view node the base
            // received.
            SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_freeRespin");
        }
    }
}
