/*
 * Drives a popup scene for up to four payment options, finding nodes by id with the option's
 * 1-based number as suffix. The constructor caches, for each of the four slots, a gift container
 * and up to five generic gift holders. SetupOffer fills texts, discounts and buy buttons, and
 * stores the option list. AddExtraPurchaseItem uses that stored list to map an option to its slot,
 * so SetupOffer must run first. The other setters each update a single part of the scene on their
 * own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Fsm;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class MultiPersonalOfferWithoutScrollView : PopupsPersonalOfferMultiplePersonalOfferViewBase, IPersonalOfferView
    {
        /// <summary>
        /// These are id prefixes; appending the option number gives ids such as "PriceText_2" for
        /// the second option.
        /// </summary>
        private const string CoinsTextId = "CoinsText_";
        private const string PriceTextId = "PriceText_";
        private const string OldPriceTextId = "OldPriceText_";
        private const string LoyaltyPointsTextId = "LoyaltyPointsText_";
        private const string BuyCoinsBtnTextId = "BuyCoinsBtn_";
        /// <summary>
        /// Used only when no option-specific "discount_N" node exists.
        /// </summary>
        private const string CommonDiscountNodeId = "discount";
        private const string DiscountNodeId = "discount_";
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// Its order defines the slot index used by the per-slot arrays below.
        /// </summary>
        private List<PaymentOptionDTO> _paymentOptions;
        /// <summary>
        /// Slot k holds node "gifts_{k+1}", or null when the scene lacks it.
        /// </summary>
        private readonly Node[] _extraPurchaseCountNodes;
        /// <summary>
        /// Per slot, holders "giftHolder_0" to "giftHolder_4". A row is null when its container is
        /// missing, and single entries can be null.
        /// </summary>
        private readonly Node[][] _extraPurchaseItemHolders;
        /// <summary>
        /// Number of generic holders filled per slot, which is also the index of the next free
        /// holder.
        /// </summary>
        private int[] _extraPurchaseItemsCount;
        /// <summary>
        /// Number of dedicated holders used per slot, which numbers the "show_extraHolder_N"
        /// events.
        /// </summary>
        private int[] _dedicatedHoldersUsedCount;
        
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<MultiPersonalOfferWithoutScrollView>();
        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does not throw.
        /// </summary>
        public event Action<PaymentOptionDTO> BuyClicked = a => { };

        /// <summary>
        /// The interface event forwards to the base class's CloseBtnClicked.
        /// </summary>
        event Action IPersonalOfferView.CloseBtnClicked
        {
            add { CloseBtnClicked += value; }
            remove { CloseBtnClicked -= value; }
        }

        public MultiPersonalOfferWithoutScrollView(Node root, IPriceFormatter priceFormatter) : base(root)
        {
            _priceFormatter = priceFormatter;
            _extraPurchaseCountNodes = Enumerable.Range(1, 4).Select(i => FindById(string.Format("gifts_{0}", i))).ToArray();
            _extraPurchaseItemHolders = _extraPurchaseCountNodes.Select(n => n == null ? null :
                Enumerable.Range(0, 5).Select(j => n.FindById(string.Format("giftHolder_{0}", j))).ToArray()).ToArray();
            _extraPurchaseItemsCount = Enumerable.Repeat(0, 4).ToArray();
            _dedicatedHoldersUsedCount = Enumerable.Repeat(0, 4).ToArray();
        }

        public void SetOfferTimer(string timerText)
        {
            // Scene work runs through ContextMarshaller on Game. The timer state changes only if
            // the node has a state machine, but the text is always assigned.
            ContextMarshaller.Marshal(Game, () =>
            {
                var timerStatesNode = SceneRoot.FindById("timerStates");
                if (timerStatesNode?.StateMachine != null)
                {
                    timerStatesNode.SendEventIfNeeded(string.IsNullOrEmpty(timerText) ? "timer_off" : "timer_on");
                }
                _timerText.Text = timerText;
            });
        }

        public void SetupOffer(Offer personalOffer)
        {
            _paymentOptions = personalOffer.PersonalOffer.PaymentOptions;
            // The counter is 1-based to match scene ids, and options past the fourth are ignored.
            // With five options, slots 1 to 4 are filled, yet the mode event below is still
            // "po_5".
            for (int i = 1; i < personalOffer.PersonalOffer.PaymentOptions.Count + 1; ++i)
            {
                if (i > 4) break;
                var po = personalOffer.PersonalOffer.PaymentOptions[i-1];
                SceneRoot.FindById<TextRendererNode>(PriceTextId + i).SetupLocalPriceSafe(_priceFormatter, po);
                SceneRoot.FindById<TextRendererNode>(CoinsTextId + i).Text = NumberFormatter.Format(po.EndValue);
                SceneRoot.FindById<TextRendererNode>(OldPriceTextId + i).Text = NumberFormatter.Format(po.StartValue);
                // A missing ContributionPoints value is shown as 0.
                SceneRoot.FindById<TextRendererNode>(LoyaltyPointsTextId + i).Text =
                    NumberFormatter.Format(po.ContributionPoints ?? 0.0);
                SetDiscount(po, i);
                var buyButton = SceneRoot.FindById<ButtonNode>(BuyCoinsBtnTextId + i);
                
                // po is declared inside the loop, so each button's handler captures its own
                // option.
                Action handler = () => BuyClicked(po);
                buyButton.Clicked += handler;
                // A dispose action that removes this handler is registered as owned by the button.
                buyButton.AddOwnerhip(new DisposeAction(() => buyButton.Clicked -= handler));
            }
            
            Modes.SendEvent("po_" + personalOffer.PersonalOffer.PaymentOptions.Count);
        }


        public void SetUserName(string userName)
        {
            var popupsUserNameState = FindById("UserNameStates");
            var userNameTextRender = FindById<TextRendererNode>("UserName");

            // The state event is sent even for an empty name. The text is written only for a
            // non-empty name, so any earlier text stays.
            if (popupsUserNameState?.StateMachine != null)
            {
                var eventName = string.IsNullOrEmpty(userName) ? "without_name" : "with_name";
                popupsUserNameState.StateMachine.SendEvent(new ParamEvent<string>(eventName));
            }

            if (userNameTextRender != null && !string.IsNullOrEmpty(userName))
            {
                userNameTextRender.Text = userName;
            }
        }

        public void SetHost(string host)
        {
            var hostNameText = FindById<TextRendererNode>("HostName");
            if (hostNameText != null)
            {
                // Visibility and activity both follow whether host is non-empty, and the text is
                // assigned in either case.
                hostNameText.Visible = hostNameText.Active = !string.IsNullOrEmpty(host);
                hostNameText.Text = host;
            }
        }

        /// <summary>
        /// Acts only when the percent is above zero, and the value is rendered with ToString.
        /// Bitmap text nodes get it as text, and other nodes get it as a state event; for example,
        /// 25 sends event "25". Missing nodes are only logged.
        /// </summary>
        private void SetDiscount(PaymentOptionDTO po ,int optionIndex)
        {
            const double discountMinValue = 0;
            if (po.DiscountInPercent > discountMinValue)
            {
                var discount = po.DiscountInPercent.ToString();
                var discountNodes = FindAllById<Node>(DiscountNodeId + optionIndex);
                if (!discountNodes.Any())
                {
                    discountNodes = FindAllById<Node>(CommonDiscountNodeId);
                }
                
                if (!discountNodes.Any())
                {
                    Log.Info($"Unable to set discount percent. Dynamic field is missing in scene. Option index: {optionIndex}");
                }
                
                foreach (var node in discountNodes)
                {
                    if (node is BitmapTextNode t)
                    {
                        t.Text = discount;
                    }
                    else
                    {
                        node.StateMachine?.SendEvent(new ParamEvent<string>(discount));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the item node was placed. The option's slot comes from its position in
        /// the stored list, and an unknown option returns false.
        /// </summary>
        public bool AddExtraPurchaseItem(PaymentOptionDTO paymentOption, string itemType, Node extraPurchaseItemNode)
        {
            var index = _paymentOptions.IndexOf(paymentOption);
            if (index < 0)
            {
                return false;
            }
            
            // A dedicated holder is preferred: item type "x" looks for "x_extraHolder" inside the
            // slot's container.
            var extraHolderNode = _extraPurchaseCountNodes[index].FindById(itemType + "_extraHolder");
            var statesNode = _extraPurchaseCountNodes[index].FindById("extraHolderStates");
            if (extraHolderNode != null && statesNode != null)
            {
                extraHolderNode.AddChild(extraPurchaseItemNode);
                // The counter is incremented before it is formatted, so the first dedicated holder
                // used sends "show_extraHolder_1".
                statesNode.SendEventIfNeeded(string.Format("show_extraHolder_{0}", ++_dedicatedHoldersUsedCount[index]));
                return true;

            }

            // Otherwise the next generic holder is used. For example, with a count of 2 the item
            // goes into "giftHolder_2" and the container gets event "gifts_3". With five holders,
            // a sixth generic item returns false.
            if (_extraPurchaseItemHolders[index] != null && _extraPurchaseItemHolders[index].Length > _extraPurchaseItemsCount[index]
                && _extraPurchaseItemHolders[index] != null && _extraPurchaseItemHolders[index][_extraPurchaseItemsCount[index]] != null)
            {
                _extraPurchaseItemHolders[index][_extraPurchaseItemsCount[index]].AddChild(extraPurchaseItemNode);
                _extraPurchaseCountNodes[index]?.StateMachine?.SendEvent(new ParamEvent<string>(string.Format("gifts_{0}", ++_extraPurchaseItemsCount[index])));
                return true;
            }

            return false;
        }
    }
}
