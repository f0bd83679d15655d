/*
 * Base for personal-offer popup controllers that tie an operation to a view implementing
 * IPersonalOfferView. SetOffer stores the offer. OnInitialize then resolves a PersonalOfferHelper
 * from the lifetime scope with the operation, view and offer, so SetOffer must run before
 * initialization for the helper to get the offer.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Autofac;
using Pulse.Scene;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class PersonalOfferPopupControllerBase<TOperation, TView> : OperationControllerBase<TOperation, TView>
        where TOperation : IOperation
        where TView : Node, IPersonalOfferView
    {
        protected readonly ILifetimeScope LifetimeScope;
        protected readonly IPersonalOfferResourceLoader ResourceLoader;


        /// <summary>
        /// Stays null until SetOffer is called.
        /// </summary>
        protected Services.Offer PersonalOffer { get; private set; }
        protected PersonalOfferHelper Helper { get; private set; }

        public PersonalOfferPopupControllerBase(TView view, TOperation operation, ILifetimeScope lifetimeScope,
            IPersonalOfferResourceLoader resourceLoader) : base(view, operation)
        {
            LifetimeScope = lifetimeScope;
            ResourceLoader = resourceLoader;
        }

        public void SetOffer(Services.Offer personalOffer)
        {
            PersonalOffer = personalOffer;
        }

        protected override void OnInitialize()
        {
            // Base initialization runs first, and the helper is created after it.
            base.OnInitialize();

            // Positions 0, 1 and 2 must follow the order of PersonalOfferHelper's constructor
            // parameters. The offer passed is whatever SetOffer stored, or null if it was never
            // called.
            Helper = LifetimeScope.Resolve<PersonalOfferHelper>(
                new PositionalParameter(0, Operation),
                new PositionalParameter(1, View),
                new PositionalParameter(2, PersonalOffer));
        }
    }
}
