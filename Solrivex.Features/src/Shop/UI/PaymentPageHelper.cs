/*
 * Fills the booster section of a shop payment page view from a server payment page response and
 * reports booster purchases through BuyBoosterClicked. The constructor subscribes to the three
 * info-button click events of the view, and Dispose removes those subscriptions. SetupBoosters
 * takes the Boosters page, splits its options into XP, contest and free-spins lists, and
 * configures slot i of each type from the i-th option. Each slot gets its counts through
 * SetupSale, its loyalty points, and a buy button whose click raises BuyBoosterClicked with that
 * option. SetupTierInfo and DisplayBoostersPage switch view states separately from the booster
 * setup.
 */
namespace Solrivex.Features.Shop.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.BundleItems;
    using Solrivex.Common.Payments;
    using Solrivex.Common.Payments.PriceFormatting;
    using Solrivex.Common.Services;
    using Solrivex.Common.Util;
    using Solrivex.Network.Api.Common.Dto;
    using Solrivex.Network.Api.Payment.Dto;
    using Solrivex.Shared.Utils;
    using MetroLog;
    using Network.Api.Payment;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using Vip.Services;
    using JetBrains.Annotations;

    public class PaymentPageHelper : IDisposable
    {
        /// <summary>
        /// Node ids looked up in the page scene; SetupBoosterBuyButton uses PriceTextName to find
        /// the price label inside each buy button.
        /// </summary>
        public const string PriceTextName = "PriceText";

        public const string AmountTextName = "AmountText";

        public const string TotalTextName = "TotalText";

        public const string BuyCoinsBtnName = "BuyCoinsBtn";

        public const string BundleStatesName = "BundleStates";

        public const string PercentTextName = "PercentText";

        public const string PercentStatesName = "PercentStates";

        public const string LoyaltyPointsTextName = "LoyaltyPointsText";

        /// <summary>
        /// Id of the tier multiplier labels updated by SetupTierInfo.
        /// </summary>
        private const string MultiplierTextName = "MultiplierText";

        [NotNull] private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PaymentPageHelper>();

        private readonly IBundleItemParameterHelper _parameterHelper;

        private readonly IPaymentPageResourceLoader _paymentPageResourceLoader;

        private readonly IPriceFormatter _priceFormatter;

        /// <summary>
        /// Format templates read from the view text the first time an XP slot is set up. The same
        /// nodes are then overwritten with the formatted result, so the cached template is what
        /// later calls format from.
        /// </summary>
        private string _countAndMultiplierXpFormat0 = null;

        private string _countAndMultiplierXpFormat1;

        public PaymentPageHelper(IPaymentPageView view, IPaymentPageResourceLoader paymentPageResourceLoader, IPriceFormatter priceFormatter, IBundleItemParameterHelper parameterHelper)
        {
            _priceFormatter = priceFormatter;
            _parameterHelper = parameterHelper;
            _paymentPageResourceLoader = paymentPageResourceLoader;
            View = view;
            View.ExtraSpinsInfoBtnClicked += OnExtraSpinsInfoBtnClicked;
            View.ContestBoosterInfoBtnClicked += OnContestBoosterInfoBtnClicked;
            View.XPBlastInfoBtnClicked += OnXPBlastInfoBtnClicked;
        }

        [CanBeNull] public IPaymentPageView View { get; private set; }

        /// <summary>
        /// Starts with a no-op handler, so Invoke never runs on a null delegate.
        /// </summary>
        public event Action<PaymentOptionDTO> BuyBoosterClicked = _ => { };

        public void SetupTierInfo(int tierIndex, double tierMultiplier)
        {
            // Unlike the booster setup, these state and text changes are handed to
            // ContextMarshaller with the scene root's game.
            ContextMarshaller.Marshal(View.SceneRoot.Game, () =>
            {
                // Tier 0 gets the promo state only when its multiplier differs from 1 by at least
                // 0.001. For example, tier 0 at 1.5 sends "tier_0_promo", tier 0 at 1.0 sends
                // "tier_0", and tier 2 sends "tier_2".
                if (tierIndex == 0 && Math.Abs(tierMultiplier - 1.0) >= 0.001)
                {
                    View.TierStates.SendEvent("tier_0_promo");
                }
                else
                {
                    View.TierStates.SendEventIfNeeded($"tier_{tierIndex}");
                }

                // Every MultiplierText node under the tier states gets the same formatted
                // multiplier.
                foreach (var multiplierTextNode in View.TierStates.FindAllById<TextRendererNode>(MultiplierTextName))
                {
                    multiplierTextNode.Text = tierMultiplier.FormatXMultiplier();
                }
            });
        }

        public void SetupBoosters(PaymentPageResponse paymentPage)
        {
            var boostersPage = paymentPage.GetPaymentPageByType(PpType.Boosters);
            if (boostersPage == null)
            {
                return;
            }

            // Option types are compared against the description strings of the PaymentOptionType
            // values, keeping the server's order within each type.
            var xpBoostOptions = boostersPage.PaymentOptions.Where(option => option.Type == PaymentOptionType.XpBooster.GetDescription()).ToList();
            var contestBoostOptions = boostersPage.PaymentOptions.Where(option => option.Type == PaymentOptionType.ContestBooster.GetDescription()).ToList();
            var freeSpinsOptions = boostersPage.PaymentOptions.Where(option => option.Type == PaymentOptionType.FreeSpins.GetDescription()).ToList();

            // Each booster type must have exactly three options, because slots 0 to 2 are filled
            // by index. Any other count, including zero, throws before any view node is touched.
            if (xpBoostOptions.Count != 3 || contestBoostOptions.Count != 3 || freeSpinsOptions.Count != 3)
            {
                throw new InvalidPaymentPageConfigurationException("Wrong boosters config");
            }

            // Index i pairs the i-th option of each type with the view nodes whose ids end in i.
            for (var i = 0; i < 3; i++)
            {
                SetupXpBooster(xpBoostOptions[i], i);
                SetupContestBooster(contestBoostOptions[i], i);
                SetupFreeSpinsBooster(paymentPage.PaymentPage, freeSpinsOptions[i], i);
            }
        }

        public void DisplayBoostersPage()
        {
            View.Modes_boosters_Sync();
            View.sceneHolderStates_hide_Sync();
        }

        private void SetupFreeSpinsBooster(PaymentPageDTO paymentPage, PaymentOptionDTO freeSpinsOption, int index)
        {
            var boosterCollectibleNode = View.SceneRoot.FindById($"boosterCollectibles_{index}");
            // Without its collectible node the whole free-spins slot is skipped, including its
            // counts, loyalty points and buy button.
            if (boosterCollectibleNode == null)
            {
                return;
            }

            var items = freeSpinsOption.ExtraPurchaseItems;
            if (items != null && items.Any())
            {
                // Only two holders exist, and items are placed by index, so the extra-purchase
                // list is expected to hold at most two entries. Either holder may be null, in
                // which case its item is not placed.
                var parameters = new List<Node>
                {
                    boosterCollectibleNode?.FindById("CollectiblesHolder_1"),
                    boosterCollectibleNode?.FindById("CollectiblesHolder_2")
                };
                for (var ind = 0; ind < items.Count; ind++)
                {
                    var extraPurchaseItemDto = items[ind];
                    var node = _paymentPageResourceLoader.CreateBoosterPageItemView(paymentPage, extraPurchaseItemDto);

                    // A failed view load is logged and the loop continues; the check below then
                    // skips attaching that item.
                    if (node == null)
                    {
                        Log.Error("Failed to load view for bundle item with type: " + extraPurchaseItemDto.Type);
                    }

                    if (parameters[ind] != null && node != null)
                    {
                        node.Initialize();
                        _parameterHelper.SetupExtraPurchaseItem(extraPurchaseItemDto.Type, node, extraPurchaseItemDto, true);
                        parameters[ind].AddChild(node);
                        _parameterHelper.SetupExtraPurchaseItem(extraPurchaseItemDto.Type, node, extraPurchaseItemDto, true);
                    }
                }

                // One extra item selects "boosterCollectibles_two", and two or more select
                // "_three". With no items the else branch selects "_one".
                boosterCollectibleNode.StateMachine.SendEvent(new ParamEvent<string>(items.Count == 1 ? "boosterCollectibles_two" : "boosterCollectibles_three"));
            }
            else
            {
                boosterCollectibleNode.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one"));
            }

            // The round state receives a 1-based number, so slot 0 sends "1".
            boosterCollectibleNode.FindById("round").StateMachine.SendEvent(new ParamEvent<string>((index + 1).ToString()));
            // EndValue is truncated to an int; it drives only the singular or plural state of slot
            // 0.
            var spins = (int)freeSpinsOption.EndValue;
            SetupFreeSpinsSale(freeSpinsOption, boosterCollectibleNode);
            if (index == 0)
            {
                // Only the first slot switches the shared singular or plural wording.
                View.ExtraSpins_0.SendEvent(spins > 1 ? "several" : "single");
            }

            // A missing contribution value is shown as 0.
            View.ExtraSpinsInfoBtn.FindById<BitmapTextNode>($"LoyaltyPointsExtraSpins_{index}").Text = NumberFormatter.Format(freeSpinsOption.ContributionPoints ?? 0);
            var button = boosterCollectibleNode.FindById<ButtonNode>("BuyExtraSpins");
            // Button layout follows the same item count: "up" with no items, "up2" with one, and
            // "up3" otherwise.
            var buttonLayout = freeSpinsOption.ExtraPurchaseItems != null && freeSpinsOption.ExtraPurchaseItems.Any() ? freeSpinsOption.ExtraPurchaseItems.Count == 1 ? "up2" : "up3" : "up";
            button.StateMachine.SendEvent(new ParamEvent<string>(buttonLayout));
            SetupBoosterBuyButton(freeSpinsOption, button);
        }

        private void SetupFreeSpinsSale(PaymentOptionDTO xpBoostOption, Node boosterCollectibleNode)
        {
            SetupSale(xpBoostOption, boosterCollectibleNode, "wheelExtraSpinTextStates", "CountExtraSpinsSale", "CountExtraSpins");
        }

        private void SetupContestBooster(PaymentOptionDTO contestBoostOption, int index)
        {
            // Truncated to an int; only slot 0 uses it, to choose the singular or plural wording.
            var contestPar = (int)contestBoostOption.EndValue;
            SetupContestSale(contestBoostOption, index);
            if (index == 0)
            {
                View.ContestBoosters_0.SendEvent(contestPar > 1 ? "several" : "single");
            }

            View.ContestBoosterInfoBtn.FindById<BitmapTextNode>($"LoyaltyPointsContestBooster_{index}").Text = NumberFormatter.Format(contestBoostOption.ContributionPoints ?? 0);
            var button = View.ContestBoosterInfoBtn.FindById<ButtonNode>($"BuyContestBooster{index}");
            SetupBoosterBuyButton(contestBoostOption, button);
        }

        private void SetupContestSale(PaymentOptionDTO xpBoostOption, int index)
        {
            SetupSale(xpBoostOption, View.ContestBoosterInfoBtn, $"ContestBoosterTextStates_{index}", "CountContestBoosterSale", "CountContestBooster");
        }

        private void SetupXpBooster(PaymentOptionDTO xpBoostOption, int index)
        {
            var blastPar = (int)xpBoostOption.EndValue;
            // Falls back to a multiplier of 2.0 and a duration of 14,400,000 when the option lacks
            // these extra parameters.
            var multiplier = xpBoostOption.TryGetExtraParam("multiplier", 2.0);
            var minDuration = xpBoostOption.TryGetExtraParam("duration", 14_400_000);
            SetupXPSale(xpBoostOption, index);
            if (index == 0)
            {
                View.XPBlast_0.SendEvent(blastPar > 1 ? "several" : "single");
                {
                    // The slot 0 template is formatted with the multiplier only.
                    _countAndMultiplierXpFormat0 = _countAndMultiplierXpFormat0 ?? View.CountAndMultiplierXPBlast_0.Text;
                    View.XPBlastInfoBtn.FindById<BitmapTextNode>($"CountAndMultiplierXPBlast_{index}").Text =
                            string.Format(_countAndMultiplierXpFormat0, NumberFormatter.Format(multiplier));
                }
            }
            else
            {
                // Slots 1 and 2 both format from the template cached from
                // CountAndMultiplierXPBlast_1, passing the count as the first argument and the
                // multiplier as the second.
                _countAndMultiplierXpFormat1 = _countAndMultiplierXpFormat1 ?? View.CountAndMultiplierXPBlast_1.Text;
                View.XPBlastInfoBtn.FindById<BitmapTextNode>($"CountAndMultiplierXPBlast_{index}").Text =
                        string.Format(_countAndMultiplierXpFormat1, NumberFormatter.Format(blastPar), NumberFormatter.Format(multiplier));
            }

            View.XPBlastInfoBtn.FindById<BitmapTextNode>($"LoyaltyPointsXPBlast_{index}").Text = NumberFormatter.Format(xpBoostOption.ContributionPoints ?? 0);
            // The duration is divided by 3,600,000 to get hours; the default of 14,400,000 shows
            // as 4.
            View.XPBlastInfoBtn.FindById<BitmapTextNode>($"TimeXPBlast_{index}").Text = NumberFormatter.Format(minDuration / 3.6e+6 /*hours*/);
            // This shared label is written for every slot, so after SetupBoosters it shows the
            // third XP option's multiplier.
            View.MultiplierXPBlast.Text = NumberFormatter.Format(multiplier);
            var button = View.XPBlastInfoBtn.FindById<ButtonNode>($"BuyXPBlast{index}");
            SetupBoosterBuyButton(xpBoostOption, button);
        }

        private void SetupXPSale(PaymentOptionDTO xpBoostOption, int index)
        {
            SetupSale(xpBoostOption, View.XPBlastInfoBtn, $"XPTextStates_{index}", "CountXPBlastSale", "CountXPBlast");
        }

        /// <summary>
        /// Shared by the three booster types: it finds the text-states node by name under infoBtn
        /// and switches it between "sale" and "regular".
        /// </summary>
        private void SetupSale(PaymentOptionDTO xpBoostOption, Node infoBtn, string textStatesName, string countSaleName, string countName)
        {
            // Both values are truncated before comparison, so 10.0 and 10.4 both become 10 and
            // count as no sale.
            var start = (int)xpBoostOption.StartValue;
            var end = (int)xpBoostOption.EndValue;
            var textStates = infoBtn.FindById(textStatesName);
            var xpText = textStates.FindById<BitmapTextNode>(countName);
            var isSale = start != end;
            if (isSale)
            {
                // In the sale state the regular count label shows the start value and the sale
                // label shows the end value. For example, start 100 and end 150 display 100 and
                // 150.
                textStates.SendEventIfNeeded("sale");
                var xpTextSale = textStates.FindById<BitmapTextNode>(countSaleName);
                xpText.Text = NumberFormatter.Format(start);
                xpTextSale.Text = NumberFormatter.Format(end);
            }
            else
            {
                textStates.SendEventIfNeeded("regular");
                xpText.Text = NumberFormatter.Format(end);
            }
        }

        private void SetupBoosterBuyButton(PaymentOptionDTO xpBoostOption, ButtonNode button)
        {
            button.FindById<BitmapTextNode>(PriceTextName).SetupLocalPriceSafe(_priceFormatter, xpBoostOption);
            // The closure captures this option, so each button reports its own option.
            Action handler = () => BuyBoosterClicked.Invoke(xpBoostOption);
            // The view receives an action that removes this handler from the button; Dispose below
            // does not touch button handlers.
            View.AddOwnerhip(new DisposeAction(() => button.Clicked -= handler));
            button.Clicked += handler;
        }

        protected void OnExtraSpinsInfoBtnClicked()
        {
            // A pressed info button shows the info state, and releasing it returns to the default
            // state; the same pattern is used by the other two handlers.
            if (View.ExtraSpinsInfoBtn.Down)
            {
                View.ExtraSpinsInfoBtn_ExtraSpinsInfo_Sync();
            }
            else
            {
                View.ExtraSpinsInfoBtn_ExtraSpinsDefault_Sync();
            }
        }

        protected void OnContestBoosterInfoBtnClicked()
        {
            if (View.ContestBoosterInfoBtn.Down)
            {
                View.ContestBoosterInfoBtn_ContestBoosterInfo_Sync();
            }
            else
            {
                View.ContestBoosterInfoBtn_ContestBoosterDefault_Sync();
            }
        }

        protected void OnXPBlastInfoBtnClicked()
        {
            if (View.XPBlastInfoBtn.Down)
            {
                View.XPBlastInfoBtn_XPBlastInfo_Sync();
            }
            else
            {
                View.XPBlastInfoBtn_XPBlastDefault_Sync();
            }
        }

        /// <summary>
        /// Removes only the three info-button subscriptions made in the constructor.
        /// </summary>
        public void Dispose()
        {
            View.ExtraSpinsInfoBtnClicked -= OnExtraSpinsInfoBtnClicked;
            View.ContestBoosterInfoBtnClicked -= OnContestBoosterInfoBtnClicked;
            View.XPBlastInfoBtnClicked -= OnXPBlastInfoBtnClicked;
        }
    }
}
