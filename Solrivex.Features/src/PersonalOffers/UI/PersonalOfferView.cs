/*
 * Fills the single personal offer popup scene with coins, old price, local price, discount,
 * loyalty points, timer, user name and host, and places extra purchase item nodes into holders.
 * Optional nodes looked up by id are skipped when missing. Extra items go to a type-specific
 * holder when the scene has one, otherwise to the next of six numbered gift holders found at
 * construction. Two counters track each kind and drive the scene state events that reveal them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Payments;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.PersonalOffers.UI
{
	public class PersonalOfferView : PopupsPersonalOfferPersonalOfferViewBase, IPersonalOfferView
    {
        /// <summary>
        /// Explicit interface event that forwards subscribers to the base class CloseBtnClicked
        /// event.
        /// </summary>
        event Action IPersonalOfferView.CloseBtnClicked
        {
            add { base.CloseBtnClicked += value; }
            remove { base.CloseBtnClicked -= value; }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PersonalOfferView>();
	    private readonly IPriceFormatter _priceFormatter;
	    private readonly Node _extraPurchaseCountNode;
	    private readonly Node[] _extraPurchaseItemHolders;
	    /// <summary>
	    /// Number of numbered gift holders filled; also the index of the next holder to use.
	    /// </summary>
	    private int _extraPurchaseItemsCount;
	    /// <summary>
	    /// Number of type-specific holders filled, used to build the show_extraHolder_N event.
	    /// </summary>
	    private int _dedicatedHoldersUsedCount;

	    public PersonalOfferView(Node root, IPriceFormatter priceFormatter) : base(root)
	    {
	        _priceFormatter = priceFormatter;
	        _extraPurchaseCountNode = FindById("gifts");
	        // Looks up giftHolder_0 to giftHolder_5; an entry is null where the scene lacks that
	        // holder.
	        _extraPurchaseItemHolders =
	            Enumerable.Range(0, 6)
	                      .Select(i => FindById(string.Format("giftHolder_{0}", i))).ToArray();
	    }

        public void SetOfferTimer(string timerText)
        {
            // Marshalled onto the game context. An empty or null text sends timer_off and any
            // other text sends timer_on, while the text itself is set even without a state
            // machine.
            ContextMarshaller.Marshal(Game, () =>
            {
                var timerStates = SceneRoot.FindById("timerStates");
                if (timerStates?.StateMachine != null)
                {
                    timerStates.SendEventIfNeeded(string.IsNullOrEmpty(timerText)
                        ? "timer_off"
                        : "timer_on");
                }
                _timerText.Text = timerText;
            });
        }

        public void SetPersonalOffer(Offer personalOffer)
        {
            _coinsText.Text = NumberFormatter.Format(personalOffer.PersonalOffer.PaymentOption.EndValue, 2);
            _oldPriceText.Text = NumberFormatter.Format(personalOffer.PersonalOffer.PaymentOption.StartValue, 2);;
            SetDiscount(personalOffer);
            _priceText.SetupLocalPriceSafe(_priceFormatter, personalOffer.PersonalOffer.PaymentOption);
            // A missing ContributionPoints value shows as 0.
            _loyaltyPointsText.Text = NumberFormatter.Format(personalOffer.PersonalOffer.PaymentOption.ContributionPoints.GetValueOrDefault(), 2);
        }

	    public void SetUserName(string userName)
	    {
	        var userNameStates = FindById("UserNameStates");
	        var userNameNode = FindById<TextRendererNode>("UserName");
	        if (userNameStates?.StateMachine != null)
	        {
	            var stateName = string.IsNullOrEmpty(userName) ? "without_name" : "with_name";
	            userNameStates.StateMachine.SendEvent(new ParamEvent<string>(stateName));
	        }
	        // An empty name only switches to without_name and leaves the node's earlier text in
	        // place.
	        if (userNameNode != null && !string.IsNullOrEmpty(userName))
	        {
	            userNameNode.Text = userName;
	        }
	    }

	    public void SetHost(string host)
	    {
	        var hostNameNode = FindById<TextRendererNode>("HostName");
	        if (hostNameNode != null)
	        {
	            // The host node is shown and active only for a non-empty host.
	            hostNameNode.Visible = hostNameNode.Active = !string.IsNullOrEmpty(host);
	            hostNameNode.Text = host;
	        }
	    }

	    private void SetDiscount(Offer personalOffer)
	    {
	        // A null discount counts as 0 and is skipped. For 25, each discount node gets "25", as
	        // text on a BitmapTextNode and as a state event otherwise.
	        if (personalOffer.PersonalOffer.PaymentOption.DiscountInPercent.GetValueOrDefault() > 0.0)
	        {
	            var discount = personalOffer.PersonalOffer.PaymentOption.DiscountInPercent.ToString();
	            var discountNodes = FindAllById<Node>("discount");
	            if (!discountNodes.Any())
	            {
	                Log.Info("Unable to set discount percent. Dynamic field is missing in scene");
	            }
	            foreach (var node in discountNodes)
	            {
	                if (node is BitmapTextNode textNode)
	                {
	                    textNode.Text = discount;
	                }
	                else
	                {
	                    node.StateMachine?.SendEvent(new ParamEvent<string>(discount));
	                }
	            }
	        }
	    }

	    /// <summary>
	    /// Prefers the itemType_extraHolder node, which also needs extraHolderStates; the first
	    /// such item sends show_extraHolder_1 and the second show_extraHolder_2. Otherwise it uses
	    /// the generic holder at the current count and sends gifts_1 after the first. Returns false
	    /// once six generic holders are used, or when the next one is missing; in that case the
	    /// count stays put and later calls fail too.
	    /// </summary>
	    public bool AddExtraPurchaseItem(PaymentOptionDTO paymentOption, string itemType, Node extraPurchaseItemNode)
	    {
	        var extraHolderNode = FindById($"{itemType}_extraHolder");
	        var extraHolderStatesNode = FindById("extraHolderStates");
	        if (extraHolderNode != null && extraHolderStatesNode != null)
	        {
	            extraHolderNode.AddChild(extraPurchaseItemNode);
                extraHolderStatesNode.SendEventIfNeeded(string.Format("show_extraHolder_{0}", ++_dedicatedHoldersUsedCount));
	            return true;
	        }
	        
	        if (_extraPurchaseItemHolders.Length > _extraPurchaseItemsCount && _extraPurchaseItemHolders[_extraPurchaseItemsCount] != null)
            {
                _extraPurchaseItemHolders[_extraPurchaseItemsCount].AddChild(extraPurchaseItemNode);
                _extraPurchaseCountNode?.StateMachine?.SendEvent(new ParamEvent<string>(string.Format("gifts_{0}", ++_extraPurchaseItemsCount)));
                return true;
	        }

	        return false;
	    }
	}
}
