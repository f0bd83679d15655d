/*
 * Fills an inbox popup showing up to four payment options of a personal offer. SetPersonalOffer
 * must run first: it stores the offer, writes each option's texts and discount into scene nodes
 * suffixed 1 to 4, wires each buy button to raise BuyClicked with its option and picks the layout
 * by option count. AddExtraPurchaseItem then places extra item nodes into that option's gift area,
 * keeping per-option counters.
 */
using System;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Solrivex.BaseViews.Popups;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class InboxMultiplePersonalOfferView : PopupsPersonalOfferMultipleInboxViewBase, IInboxPersonalOfferView, IInBoxItemView, IPersonalOfferView
    {
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// Gift areas gifts_1 to gifts_4, one per payment option by position; an entry is null when
        /// the scene lacks that node.
        /// </summary>
        private readonly Node[] _extraPurchaseCountNodes;
        /// <summary>
        /// For each gift area, slots giftHolder_0 to giftHolder_4; the whole row is null when its
        /// gift area is missing, and single slots may be null.
        /// </summary>
        private readonly Node[][] _extraPurchaseItemHolders;

        /// <summary>
        /// Per-option counts of items placed into generic gift slots and dedicated holders; each
        /// starts at 0 and only grows.
        /// </summary>
        private int[] _extraPurchaseItemsCount;
        private int[] _dedicatedHoldersUsedCount;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InboxMultiplePersonalOfferView>();
        private const string CoinsTextId = "CoinsText_";
        private const string PriceTextId = "PriceText_";
        private const string OldPriceTextId = "OldPriceText_";
        private const string LoyaltyPointsTextId = "LoyaltyPointsText_";
        private const string BuyCoinsBtnTextId = "BuyCoinsBtn_";
        private const string CommonDiscountNodeId = "discount";
        private const string DiscountNodeId = "discount_";

        public Offer Offer { get; private set; }

        /// <summary>
        /// Starts with an empty handler so raising it with no subscribers does not throw.
        /// </summary>
        public event Action<PaymentOptionDTO> BuyClicked = a => { };

        /// <summary>
        /// ButtonClicked and the interface's CloseBtnClicked both forward to the base
        /// CloseBtnClicked event, so one subscription list serves all three names.
        /// </summary>
        public event Action ButtonClicked
        {
            add { CloseBtnClicked += value; }
            remove { CloseBtnClicked -= value; }
        }

        event Action IPersonalOfferView.CloseBtnClicked
        {
            add { CloseBtnClicked += value; }
            remove { CloseBtnClicked -= value; }
        }

        public InboxMultiplePersonalOfferView(Node root, IPriceFormatter priceFormatter) : base(root)
        {
            _priceFormatter = priceFormatter;
            _extraPurchaseCountNodes = Enumerable.Range(1, 4).Select(i => FindById($"gifts_{i}")).ToArray();
            _extraPurchaseItemHolders = _extraPurchaseCountNodes.Select(n => n != null ? Enumerable.Range(0, 5).Select(j => n.FindById($"giftHolder_{j}")).ToArray() : null)
                .ToArray();
            _extraPurchaseItemsCount = Enumerable.Repeat(0, 4).ToArray();
            _dedicatedHoldersUsedCount = Enumerable.Repeat(0, 4).ToArray();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            CloseBtn_hide();
        }

        public int Priority { get; set; }

        public void SetOfferTimer(string timerText)
        {
            Game.Marshal(() =>
            {
                var node = SceneRoot.FindById("timerStates");
                if (node?.StateMachine != null)
                    node.SendEventIfNeeded(string.IsNullOrEmpty(timerText) ? "timer_off" : "timer_on");
                _timerText.Text = timerText;
            });
        }

        public void SetUserName(string userName)
        {
            var nameState = FindById("UserNameStates");
            var text = FindById<TextRendererNode>("UserName");

            if (nameState?.StateMachine != null)
            {
                var stateEvent = string.IsNullOrEmpty(userName) ? "without_name" : "with_name";
                nameState.StateMachine.SendEvent(new ParamEvent<string>(stateEvent));
            }

            if (text != null && !string.IsNullOrEmpty(userName))
            {
                text.Text = userName;
            }
        }

        public void SetHost(string host)
        {
            var text = FindById<TextRendererNode>("HostName");
            if (text != null)
            {
                text.Visible = text.Active = !string.IsNullOrEmpty(host);
                text.Text = host;
            }
        }

        public bool AddExtraPurchaseItem(PaymentOptionDTO paymentOption, string itemType, Node extraPurchaseItemNode)
        {
            // Needs Offer set by SetPersonalOffer; the option's position in the offer picks the
            // gift area, so the first option maps to gifts_1.
            var i = Offer.PersonalOffer.PaymentOptions.IndexOf(paymentOption);
            if (i < 0)
                return false;

            // A holder named after the item type, together with extraHolderStates, takes priority
            // over the generic gift slots.
            var extraPurchaseHolder = _extraPurchaseCountNodes[i].FindById($"{itemType}_extraHolder");
            var extraPurchaseHolderStateMachine = _extraPurchaseCountNodes[i].FindById("extraHolderStates");
            if (extraPurchaseHolder != null && extraPurchaseHolderStateMachine != null)
            {
                extraPurchaseHolder.AddChild(extraPurchaseItemNode);
                // The counter is incremented before use, so the first item sends
                // show_extraHolder_1 and the second show_extraHolder_2.
                extraPurchaseHolderStateMachine.SendEventIfNeeded($"show_extraHolder_{++_dedicatedHoldersUsedCount[i]}");
                return true;
            }

            // Otherwise the next free generic slot is the one at the current count: after two
            // items the node goes into giftHolder_2 and the area gets gifts_3. With all five used
            // or the slot missing, false is returned.
            if (_extraPurchaseItemHolders[i] != null &&
                _extraPurchaseItemHolders[i].Length > _extraPurchaseItemsCount[i] &&
                _extraPurchaseItemHolders[i] != null &&
                _extraPurchaseItemHolders[i][_extraPurchaseItemsCount[i]] != null)
            {
                _extraPurchaseItemHolders[i][_extraPurchaseItemsCount[i]].AddChild(extraPurchaseItemNode);
                _extraPurchaseCountNodes[i]?.StateMachine?.SendEvent(new ParamEvent<string>($"gifts_{++_extraPurchaseItemsCount[i]}"));
                return true;
            }

            return false;
        }

        public void SetPersonalOffer(Offer personalOffer)
        {
            Offer = personalOffer;

            // Runs for positions 1 to the option count, capped at 4, since scene ids are suffixed
            // 1 to 4; with three options it fills ids ending in _1 to _3.
            for (var i = 1; i < Offer.PersonalOffer.PaymentOptions.Count + 1 && i <= 4; i++)
            {
                var po = Offer.PersonalOffer.PaymentOptions[i - 1];

                SceneRoot.FindById<TextRendererNode>(PriceTextId + i).SetupLocalPriceSafe(_priceFormatter, po);
                SceneRoot.FindById<TextRendererNode>(CoinsTextId + i).Text = NumberFormatter.Format(po.EndValue, 2);
                var oldprice = SceneRoot.FindById<TextRendererNode>(OldPriceTextId + i);
                if (oldprice != null)
                {
                    oldprice.Text = NumberFormatter.Format(po.StartValue, 2);
                }
                SceneRoot.FindById<TextRendererNode>(LoyaltyPointsTextId + i).Text = NumberFormatter.Format(po.ContributionPoints ?? 0, 2);
                SetDiscount(po,  i);

                var buyPackBtn = SceneRoot.FindById<ButtonNode>(BuyCoinsBtnTextId + i);
                // The handler captures this iteration's option, and the dispose action registered
                // on the button removes it again.
                Action handler = () => BuyClicked(po);
                buyPackBtn.Clicked += handler;
                buyPackBtn.AddOwnerhip(new DisposeAction(() => buyPackBtn.Clicked -= handler));
            }

            // The layout event uses the full option count, so six options send po_6 even though
            // only four are filled.
            Modes.SendEvent("po_" + Offer.PersonalOffer.PaymentOptions.Count);
        }

        private void SetDiscount(PaymentOptionDTO po, int optionIndex)
        {
            // Null or non-positive discounts leave discount nodes untouched.
            if (po.DiscountInPercent != null && po.DiscountInPercent.Value > 0)
            {
                var discountString = po.DiscountInPercent.ToString();

                // Per-option nodes discount_N are preferred; without them the shared discount
                // nodes are used, so every discounted option writes into the same nodes and the
                // last one wins.
                var discountNodes = FindAllById<Node>(DiscountNodeId + optionIndex);
                if (!discountNodes.Any())
                {
                    discountNodes = FindAllById<Node>(CommonDiscountNodeId);
                }

                if (!discountNodes.Any())
                {
                    Log.Info($"Unable to set discount percent. Dynamic field is missing in scene. Option index: {optionIndex}");
                }

                foreach (var discountNode in discountNodes)
                {
                    // Bitmap text nodes show the percentage, for example 25; other nodes receive
                    // it as a state machine event.
                    if (discountNode is BitmapTextNode discountTextNode)
                    {
                        discountTextNode.Text = discountString;
                    }
                    else
                    {
                        discountNode.StateMachine?.SendEvent(new ParamEvent<string>(discountString));
                    }
                }
            }
        }
    }
}
