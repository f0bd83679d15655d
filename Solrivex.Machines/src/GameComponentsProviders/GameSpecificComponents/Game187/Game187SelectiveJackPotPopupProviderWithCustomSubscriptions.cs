/*
 * Builds the jackpot popup: the constructor creates a view over the root and popup scenes and a
 * Game187 controller set up with the popup options, registers the controller with the base
 * provider, and exposes both. The base gets the scene name and an empty array of aspect types.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponentsProviders;
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    internal class Game187SelectiveJackPotPopupProviderWithCustomSubscriptions : BasePopupProvider, ISelectiveJackPotPopupWithCustomSubscriptionsProvider
    {
        public Game187SelectiveJackPotPopupProviderWithCustomSubscriptions(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene.scene", bool stopBackgroundSound = false, bool useTextAnimation = false, int textAnimDuration = 0, int incrementDuration = 0, int? winPositionsSymbolId = null, string soundName = null, bool closeWithButton = false, bool updateJackpotAtClose = true, List<string> winPositionsToRemove = null, List<string> shortWinLineGroups = null)
            : base(container, contentManager, sceneName, Array.Empty<Solrivex.Common.View.AspectType>()) 
        {
            // The view takes the animation durations and the close-with-button flag; the remaining
            // options go to the controller.
            var view = new SelectiveJackpotPopupWithCustomSubscriptionsView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            var controller = new Game187SelectiveJackpotPopupWithCustomSubscriptionsController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose, winPositionsToRemove, shortWinLineGroups);

            // Added to the base Controllers list as well as kept in the Controller property.
            Controllers.Add(controller);

            View = view;
            Controller = controller;
        }

        public SelectiveJackpotPopupWithCustomSubscriptionsView View { get; }
        public SelectiveJackpotPopupWithCustomSubscriptionsController Controller { get; }
    }
}
