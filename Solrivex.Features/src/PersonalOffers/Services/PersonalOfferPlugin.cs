/*
 * Connects personal offers to the tile scroll. CreateIconFactory returns a
 * PersonalOfferIconFactory bound to this plugin's trigger type. CreateViewForIcon turns a
 * TileIconPersonalOffer model into a view node through the resource loader. UpdateIfCan compares
 * the offer icons in the model with those in the current views. HighRollerPersonalOfferPlugin
 * changes only the trigger type, so the same flow serves the high roller room banner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.PersonalOffers.UI;
using Pulse.Scene;

namespace Solrivex.Features.PersonalOffers.Services
{
    public class PersonalOfferPlugin : ITileScrollPlugin
    {
        protected readonly IPersonalOffersManager _personalOffersManager;
        protected readonly IViewFactory _viewFactory;
        protected readonly IPersonalOfferResourceLoader _personalOfferResourceLoader;

        /// <summary>
        /// Read each time CreateIconFactory runs, so subclasses change which offers match by
        /// overriding only this property.
        /// </summary>
        protected virtual TriggerType TriggerType => TriggerType.LobbyBanner;
        /// <summary>
        /// Starts with an empty handler, so invoking it needs no null check.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = (a) => { };

        public PersonalOfferPlugin(IPersonalOffersManager personalOffersManager, IViewFactory viewFactory, IPersonalOfferResourceLoader personalOfferResourceLoader)
        {
            _personalOffersManager = personalOffersManager;
            _viewFactory = viewFactory;
            _personalOfferResourceLoader = personalOfferResourceLoader;
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new PersonalOfferIconFactory(_personalOffersManager,_personalOfferResourceLoader,TriggerType);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var viewExisting = currentViews.FirstOrDefault(v => v is PersonalOfferIcon);
            var modelExisting = model.Pages.SelectMany(p => p.Icons)
                .OfType<TileIconPersonalOffer>().FirstOrDefault();
            // True when both the views and the model hold a personal offer icon, or neither does.
            // It is false when exactly one side has one, for example a new offer icon in the model
            // with no PersonalOfferIcon yet on screen.
            bool shouldBeUpdated = (viewExisting == null) == (modelExisting == null);
            return shouldBeUpdated;
        }
        
        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconPersonalOffer)
            {
                var personalOffer = _personalOfferResourceLoader.CreatePersonalOfferIcon(((TileIconPersonalOffer)tileIcon).PersonalOffer);
                
                // Initialize runs before Setup. Setup then creates the Offer and resolves and
                // starts the icon's controller.
                personalOffer.Initialize();
                personalOffer.Setup(((TileIconPersonalOffer)tileIcon).PersonalOffer);

                return personalOffer;
            }

            // Any other icon type gets no view from this plugin.
            return null;
        }
    }

    public class HighRollerPersonalOfferPlugin : PersonalOfferPlugin
    {
        protected override TriggerType TriggerType => TriggerType.HighRollerRoomBanner;

        public HighRollerPersonalOfferPlugin(IPersonalOffersManager personalOffersManager, IViewFactory viewFactory,
            IPersonalOfferResourceLoader personalOfferResourceLoader) : base(personalOffersManager, viewFactory,
            personalOfferResourceLoader)
        {
        }
    }
}
