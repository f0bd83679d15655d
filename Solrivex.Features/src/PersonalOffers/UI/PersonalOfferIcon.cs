/*
 * Lobby scroll view for a personal offer. Setup wraps the DTO in an Offer stamped with the current
 * time, resolves a PersonalOfferIconController bound to this view, and initializes it; Dispose
 * stops that controller. The setters fill in coins, old price, discount, price button, loyalty
 * points, user name and host. Extra purchase items go into a dedicated holder when the scene has
 * one, or else into up to five numbered generic holders. For scroll updates, two icons are
 * interchangeable when their offer ids match.
 */
using System;
using System.Linq;
using Autofac;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class PersonalOfferIcon : PopupsPersonalOfferInLobbyPersonalOfferViewBase, IPersonalOfferView, IUpdateableScrollIcon
    {
        #region Variables

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PersonalOfferIcon>();
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// Its state machine receives gifts_N events that say how many generic holders are filled.
        /// </summary>
        private readonly Node _extraPurchaseCountNode;
        private readonly Node[] _extraPurchaseItemHolders;
        /// <summary>
        /// Number of generic holders filled so far, which is also the index of the next one to use.
        /// </summary>
        private int _extraPurchaseItemsCount;
        /// <summary>
        /// Number of items placed in dedicated holders; it numbers the show_extraHolder_N events.
        /// </summary>
        private int _dedicatedHoldersUsedCount;

        #endregion

        public PersonalOfferIconController Controller { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="root">Root holder node.</param>
        public PersonalOfferIcon(Node root, ILifetimeScope lifetimeScope, IPriceFormatter priceFormatter) : base(root)
        {
            _lifetimeScope = lifetimeScope;
            _priceFormatter = priceFormatter;

            _extraPurchaseCountNode = FindById("gifts");
            // Looks up giftHolder_0 through giftHolder_4; any holder the scene lacks stays a null
            // entry in the array.
            _extraPurchaseItemHolders = Enumerable.Range(0, 5).Select(i => FindById($"giftHolder_{i}")).ToArray();
        }

        public Services.Offer Offer { get; private set; }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Controller is null if Setup never ran, so nothing is stopped then.
            Controller?.Stop();
        }

        public void Setup(PersonalOfferDTO personalOffer)
        {
            Offer = new Services.Offer(personalOffer, personalOffer.TriggerType, DateTime.Now);
            // The TypedParameter makes the container pass this instance wherever the controller's
            // constructor asks for a PersonalOfferIcon.
            Controller = _lifetimeScope.Resolve<PersonalOfferIconController>(new TypedParameter(typeof(PersonalOfferIcon), this));
            Controller.Initialize();
        }

        public void SetPersonalOffer(Services.Offer personalOffer)
        {
            // Coins.
            _coinsText.Text = NumberFormatter.FormatCoinsShortRoundDown(personalOffer.PersonalOffer.PaymentOption.EndValue, false);;
            _oldPriceText.Text = NumberFormatter.FormatCoinsShortRoundDown(personalOffer.PersonalOffer.PaymentOption.StartValue, false);

            // Discount.
            SetDiscount(personalOffer);

            // Button price.
            _priceTxt.SetupLocalPriceSafe(_priceFormatter, personalOffer.PersonalOffer.PaymentOption);
            
            // LP
            _loyaltyPointsText.Text = NumberFormatter.Format(personalOffer.PersonalOffer.PaymentOption.ContributionPoints.GetValueOrDefault(), 2);
        }

        public void SetUserName(string userName)
        {
            var userNameStates  = FindById("UserNameStates");
            var userNameText = FindById<TextRendererNode>("UserName");
            if (userNameStates?.StateMachine != null)
            {
                // The state event is sent even for an empty name, switching to without_name. The
                // text node is written only for a non-empty name, so earlier text is left as it
                // was.
                var paramState = string.IsNullOrEmpty(userName) ? "without_name" : "with_name";
                userNameStates.StateMachine.SendEvent(new ParamEvent<string>(paramState));
            }

            if (userNameText != null && !string.IsNullOrEmpty(userName))
            {
                userNameText.Text = userName; 
            }
        }

        public void SetHost(string host)
        {
            var hostText = FindById<TextRendererNode>("HostName");
            if (hostText != null)
            {
                // A null or empty host hides and deactivates the text node, but its text is still
                // assigned.
                hostText.Visible = hostText.Active = !string.IsNullOrEmpty(host);
                hostText.Text = host;
            }
        }

        private void SetDiscount(Services.Offer personalOffer)
        {
            // A discount of zero or less leaves every discount node untouched.
            if (personalOffer.PersonalOffer.PaymentOption.DiscountInPercent > 0)
            {
                var discountText = personalOffer.PersonalOffer.PaymentOption.DiscountInPercent.ToString();
                var discountElements = FindAllById<Node>("discount");
                if (!discountElements.Any())
                {
                    Log.Info("Unable to set discount percent. Dynamic field is missing in scene");
                }
                foreach (var discountElement in discountElements)
                {
                     // Bitmap text nodes get the number directly; any other discount node gets it
                     // as a ParamEvent on its state machine.
                     if (discountElement is BitmapTextNode bitmapText)
                     {
                         bitmapText.Text = discountText;
                     }
                     else
                     {
                         discountElement.StateMachine?.SendEvent(new ParamEvent<string>(discountText));
                     }
                }
            }
        }

        public event Action CloseBtnClicked;

        #region IPersonalOfferView

        public void SetOfferTimer(string timerText)
        {
        }

        public bool AddExtraPurchaseItem(PaymentOptionDTO paymentOption, string itemType, Node extraPurchaseItemNode)
        {
            // A dedicated holder named after the item type takes priority, but only when the
            // extraHolderStates node also exists.
            var itemHolder = FindById(itemType + "_extraHolder");
            var extraHolderStates = FindById("extraHolderStates");
            if (itemHolder != null && extraHolderStates != null)
            {
                itemHolder.AddChild(extraPurchaseItemNode);
                // Pre-increment, so the first dedicated item sends show_extraHolder_1.
                extraHolderStates.SendEventIfNeeded($"show_extraHolder_{++_dedicatedHoldersUsedCount}");
                 
                return true;
            }
            // Fallback to the numbered holders. For example, with two already filled, the next
            // item goes to giftHolder_2 and sends gifts_3. It returns false once all five are
            // used. A missing holder also returns false and stops the count, so no later holders
            // are used.
            if (_extraPurchaseItemHolders.Length > _extraPurchaseItemsCount && _extraPurchaseItemHolders[_extraPurchaseItemsCount] != null)
            {
                _extraPurchaseItemHolders[_extraPurchaseItemsCount].AddChild(extraPurchaseItemNode);
                _extraPurchaseCountNode?.StateMachine?.SendEvent(new ParamEvent<string>($"gifts_{++_extraPurchaseItemsCount}"));
                return true;
            }

            return false;
        }
        #endregion
        #region IUpdateableScrollIcon

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Only offer ids are compared; the other offer data play no part.
            return updateCandidate is PersonalOfferIcon personalOfferIcon &&
                   personalOfferIcon.Offer.PersonalOffer.Id == Offer.PersonalOffer.Id;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }

        #endregion
    }
}
