/*
 * Declares a view subclass of EpicWinPopupView whose constructor hands the parent node, popup
 * node, sound scene, configuration and analytics straight to the base.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    /// <summary>
    /// Adds no behaviour yet; it gives the extended controller its own view type.
    /// </summary>
    public class ExtendedEpicWinPopupView : EpicWinPopupView
    {
        /// <summary>
        /// The provider passes RootScene as parent, PopupScene as view and PopupSoundScene as
        /// soundScene, in that order.
        /// </summary>
        public ExtendedEpicWinPopupView(Node parent, Node view, Node soundScene, 
            EpicWinConfiguration configuration, SlotAnalytics slotAnalytics) 
            : base(parent, view, soundScene, configuration, slotAnalytics)
        {
        }
    }
}
