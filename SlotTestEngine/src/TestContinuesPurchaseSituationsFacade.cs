/*
 * Gives the payment-situation test facade a separate type name for continued-purchase tests. It
 * declares no members of its own, so all behaviour comes from TestPaymentSituationsFacade.
 */
namespace SlotTestEngine
{
    using Solrivex.BaseViews.Purchase;
    using Solrivex.Common;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Common.Commands;
    using Solrivex.Common.ContinuedPurchase;
    using Solrivex.Common.Events;
    using Solrivex.Common.Events.Purchase;
    using Solrivex.Common.Events.PurchaseOffer;
    using Solrivex.Common.Events.Susie;
    using Solrivex.Common.PopupControllers;
    using Solrivex.Common.Services;
    using Solrivex.Features.Advertisement;
    using Solrivex.Features.Advertisement.Dto;
    using Solrivex.Features.BackdoorNotifications;
    using Solrivex.Features.Firewall.PlayRestrictions.Dto;
    using Solrivex.Features.Offers.Common.Dto;
    using Solrivex.Features.Popups.Missions.Dto;
    using Solrivex.Features.Popups.Missions.Views.Dto;
    using Solrivex.Network.ApiForm;
    using Solrivex.Shared.Common.OfferEntities;
    using Solrivex.Shared.Services;

    public class TestContinuesPurchaseSituationsFacade : TestPaymentSituationsFacade
    {
        /// <summary>
        /// Passes the SlotGame straight to the base constructor, so the setup the base does is the
        /// only setup this type gets.
        /// </summary>
        public TestContinuesPurchaseSituationsFacade(SlotGame game) : base(game)
        {
        }
    }
}
