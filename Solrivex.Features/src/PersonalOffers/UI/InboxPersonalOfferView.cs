/*
 * Personal-offer card shown inside the inbox. SetPersonalOffer fills the coin amount, old price,
 * discount, local price and loyalty points from the offer's payment option. SetUserName, SetHost
 * and SetOfferTimer switch optional scene nodes and their state machines. Extra purchase items go
 * into a holder dedicated to their item type when the scene has one, and otherwise into the next
 * of five numbered gift holders. A buy click raises BuyClicked with the offer's payment option
 * before the base handling runs.
 */
using System;
using System.Linq;
using Solrivex.BaseViews.Popups;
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
    public class InboxPersonalOfferView : PopupsPersonalOfferPOInboxViewBase, IInboxPersonalOfferView
    {
        public Offer Offer { get; private set; }
        private readonly IPriceFormatter _priceFormatter;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InboxPersonalOfferView>();

        private readonly Node _extraPurchaseCountNode;
        private readonly Node[] _extraPurchaseItemHolders;

        private int _extraPurchaseItemsCount;
        private int _dedicatedHoldersUsedCount;

        public event Action<PaymentOptionDTO> BuyClicked = a => { };
        public new event Action ButtonClicked = () => { };
        /// <summary>
        /// The interface's close event is routed to the base class event, so anyone subscribing
        /// through IPersonalOfferView receives the base close button's clicks.
        /// </summary>
        event Action IPersonalOfferView.CloseBtnClicked { add { base.CloseBtnClicked += value; } remove { base.CloseBtnClicked -= value; } }

        public InboxPersonalOfferView(Node root, IPriceFormatter priceFormatter) : base(root)
        {
            _priceFormatter = priceFormatter;

            _extraPurchaseCountNode = FindById("gifts");
            // Five fixed slots, giftHolder_0 to giftHolder_4, are looked up once here.
            // AddExtraPurchaseItem fills them in order and checks each slot for null.
            _extraPurchaseItemHolders = Enumerable.Range(0, 5).Select(i => FindById($"giftHolder_{i}")).ToArray();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            CloseBtn_hide();
        }

        protected override void OnBuyCoinsBtnClicked()
        {
            // BuyClicked is raised before the base handler. Offer must already have been set by
            // SetPersonalOffer, or this dereference fails.
            BuyClicked(Offer.PersonalOffer.PaymentOption);
            base.OnBuyCoinsBtnClicked();
        }

        public void SetPersonalOffer(Offer personalOffer)
        {
            Offer = personalOffer;
            _coinsText.Text = NumberFormatter.Format(personalOffer.PersonalOffer.PaymentOption.EndValue, 2);
            SetupOldPrice(personalOffer);
            SetDiscount(personalOffer);
            _priceText.SetupLocalPriceSafe(_priceFormatter, personalOffer.PersonalOffer.PaymentOption);
            _loyaltyPointsText.Text = NumberFormatter.Format(personalOffer.PersonalOffer.PaymentOption.ContributionPoints.GetValueOrDefault(), 2);
        }

        public void SetupOldPrice(Offer personalOffer)
        {
            // The old price is the option's StartValue, while the coin amount uses EndValue. The
            // step is skipped if the scene has no OldPriceText node.
            var oldPriceText = FindById<TextRendererNode>("OldPriceText");
            if (oldPriceText != null)
            {
                oldPriceText.Text = NumberFormatter.Format(personalOffer.PersonalOffer.PaymentOption.StartValue, 2);
            }
        }

        public void SetUserName(string userName)
        {
            var userNameStates = FindById("UserNameStates");
            var userNameText = FindById<TextRendererNode>("UserName");

            if (userNameStates?.StateMachine != null)
            {
                // An empty or null name selects without_name and leaves the text node untouched,
                // so any earlier name stays in it.
                var eventName = string.IsNullOrEmpty(userName) ?
                    "without_name" :
                    "with_name";
                userNameStates.StateMachine.SendEvent(new ParamEvent<string>(eventName));;
            }

            if (userNameText != null && !string.IsNullOrEmpty(userName))
            {
                userNameText.Text = userName;
            }
        }

        public void SetHost(string host)
        {
            var hostNameText = FindById<TextRendererNode>("HostName");
            if (hostNameText != null)
            {
                // The host label is shown and made active only for a non-empty host, and its text
                // is set either way.
                hostNameText.Visible = hostNameText.Active = !string.IsNullOrEmpty(host);
                hostNameText.Text = host;
            }
        }

        private void SetDiscount(Offer personalOffer)
        {
            var discount = personalOffer.PersonalOffer.PaymentOption.DiscountInPercent;
            // A null discount fails the > 0 test, so only a positive percent is applied. Example:
            // 25 becomes "25", which is written to every BitmapTextNode with id discount and sent
            // as an event name to the state machines of other nodes with that id. If no such node
            // exists, only an info line is logged.
            if (discount > 0 && discount.HasValue)
            {
                var discountValue = personalOffer.PersonalOffer.PaymentOption.DiscountInPercent.ToString();

                var dynamicNodes = FindAllById<Node>("discount");
                if (!dynamicNodes.Any())
                {
                    Log.Info("Unable to set discount percent. Dynamic field is missing in scene");
                }

                foreach (var node in dynamicNodes)
                {
                    if (node is BitmapTextNode bitmapTextNode)
                    {
                        bitmapTextNode.Text = discountValue;
                    }
                    else
                    {
                        node.StateMachine?.SendEvent(new ParamEvent<string>(discountValue));
                    }
                }
            }
        }

        public int Priority { get; set; }

        public void SetOfferTimer(string timerText)
        {
            // The update runs inside Game.Marshal and looks up timerStates from SceneRoot. An
            // empty or null text selects timer_off, and any other text selects timer_on.
            Game.Marshal(() =>
            {
                var timerStates = SceneRoot.FindById("timerStates");
                if (timerStates?.StateMachine != null)
                {
                    timerStates.SendEventIfNeeded(string.IsNullOrEmpty(timerText) ? "timer_off" : "timer_on");
                }
                _timerText.Text = timerText;
            });
        }

        public bool AddExtraPurchaseItem(PaymentOptionDTO paymentOption, string itemType, Node extraPurchaseItemNode)
        {
            // The dedicated path needs both the type-specific holder and extraHolderStates to
            // exist. Each use raises the counter before building the event name, so the first use
            // sends show_extraHolder_1.
            if (FindById($"{itemType}_extraHolder") is Node extraHolderNode
                && FindById("extraHolderStates") is Node extraHolderStatesNode)
            {
                extraHolderNode.AddChild(extraPurchaseItemNode);
                extraHolderStatesNode.SendEventIfNeeded($"show_extraHolder_{++_dedicatedHoldersUsedCount}");
                return true;
            }
            else if (_extraPurchaseItemHolders.Length > _extraPurchaseItemsCount && _extraPurchaseItemHolders[_extraPurchaseItemsCount] != null)
            {
                _extraPurchaseItemHolders[_extraPurchaseItemsCount].AddChild(extraPurchaseItemNode);
                _extraPurchaseCountNode?.StateMachine?.SendEvent(new ParamEvent<string>($"gifts_{++_extraPurchaseItemsCount}"));
                return true;
            }
            return false;
        }
    }
}
