/*
 * Shows a personal offer that has several payment options as a popup with horizontal pages. The
 * controller builds one item view and one page indicator per option and hands both lists to the
 * view. It then routes button, indicator and page-change events to purchase, scroll and analytics
 * calls. The view lines the items up inside a paged scroll node and works out the current page
 * from the scroll offset on every Update. Item views fill in price texts and place extra purchase
 * items into named holders. When the purchase helper reports completion, the operation ends,
 * sometimes after starting a finish-purchase flow.
 */
namespace Solrivex.Features.PersonalOffers.UI
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Solrivex.BaseViews.Popups;
    using Solrivex.Common;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Payments.PriceFormatting;
    using Solrivex.Common.Scroll;
    using Solrivex.Common.Util;
    using Solrivex.Features.PersonalOffers.ClientEvents;
    using Solrivex.Features.PersonalOffers.Services;
    using Solrivex.Features.Triggers.Services;
    using Solrivex.Network.Api.Common.Dto;
    using Pulse;
    using Pulse.Events;
    using Pulse.Fsm;
    using Pulse.Scene;
    using MetroLog;
    using Autofac;
    using Pulse.Components;
    using static Solrivex.Common.Payments.PriceFormatting.PriceFormatterExtensions;

    #endregion


    public class MultiPersonalOfferControllerWithScroll : PersonalOfferPopupControllerBase<ShowMultiPersonalOfferWithScrollOperation,
        MultiPersonalOfferWithScrollView>
    {
        private readonly IPersonalOffersClientEvents _personalOffersClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IPredictableTriggerHandler _triggerHandler;

        public MultiPersonalOfferControllerWithScroll(MultiPersonalOfferWithScrollView view,
            ShowMultiPersonalOfferWithScrollOperation operation, IPersonalOfferResourceLoader personalOfferResourceLoader, ILifetimeScope lifetimeScope, 
            IPersonalOffersClientEvents personalOffersClientEvents, IFlowCoordinator flowCoordinator, IPriceFormatter priceFormatter, IPredictableTriggerHandler triggerHandler) : 
            base(view, operation, lifetimeScope, personalOfferResourceLoader)
        {
            _personalOffersClientEvents = personalOffersClientEvents;
            _flowCoordinator = flowCoordinator;
            _priceFormatter = priceFormatter;
            _triggerHandler = triggerHandler;
        }

        /// <summary>
        /// Order matters here. CurrentPageChanged is subscribed before SetupCurrentPage raises it.
        /// Prices are prepared before the items format them. Both lists are complete before
        /// SetupItemScroll, which sizes the scroll content from them.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            base.OnInitialize();

            SetupActionEventHandler<PoDisplayResult>(act => Helper.OnCompleteResult += act, act => Helper.OnCompleteResult -= act, OnCompleteResult);
            SetupActionEventHandler(act => View.ScrollingLeftBtnClicked += act, act => View.ScrollingLeftBtnClicked -= act, ScrollingLeftClicked);
            SetupActionEventHandler(act => View.ScrollingRightBtnClicked += act, act => View.ScrollingRightBtnClicked -= act, ScrollingRightClicked);
            SetupEventHandler<int>(act => View.CurrentPageChanged += act, act => View.CurrentPageChanged -= act, OnCurrentPageChanged);

            
            // Every option is prepared before any item calls SetupLocalPriceSafe in
            // SetupPaymentOption below.
            await _priceFormatter.Prepare(PersonalOffer.PersonalOffer.PaymentOptions).ConfigureAwait(false);

            var items = new List<MultiPersonalOfferItemView>();
            var indicators = new List<PoPageIndicatorView>();
            // Starts on page 0. If several options are marked Default, the last one wins because
            // the loop keeps overwriting this value.
            int currentIndex = 0;
            
            for (int i = 0; i < PersonalOffer.PersonalOffer.PaymentOptions.Count; i++)
            {
                // A C# for loop shares one variable i across iterations. Copying it gives each
                // lambda its own page index; otherwise every button would see the final value of
                // i.
                int index = i;
                var item = ResourceLoader.CreateMultiPersonalOfferItem(PersonalOffer.PersonalOffer, i);
                var paymentOption = PersonalOffer.PersonalOffer.PaymentOptions[i];
                item.Initialize();
                item.SetupPaymentOption(paymentOption);
                SetupPaymentOptionExtraParameters(item, paymentOption);

                // The captured index ties the button on item 2 to PaymentOptions[2].
                SetupEventHandler(act => item.BuyCoinsBtnClicked += act, act => item.BuyCoinsBtnClicked -= act,
                    () => BuyCoinsBtnClicked(index), minSpan: 1500);

                // GetValueOrDefault treats a null Default as false.
                if (PersonalOffer.PersonalOffer.PaymentOptions[i].Default.GetValueOrDefault())
                {
                    currentIndex = index;
                }

                items.Add(item);

                // One indicator is made per option in the same loop as the items, so indicator i
                // always matches page i.
                var indicator = ResourceLoader.CreateMultiPersonalOfferIndicator(PersonalOffer.PersonalOffer);
                SetupActionEventHandler(act => indicator.IndicatorBtnClicked += act,
                    act => indicator.IndicatorBtnClicked -= act, () => IndicatorClicked(index));
                indicators.Add(indicator);
            }

            View.SetupItemScroll(PersonalOffer, items, indicators);
            // Raises CurrentPageChanged with the starting index, so the scrolling event is tracked
            // once for the default option.
            View.SetupCurrentPage(currentIndex);
            Helper.Initialize();
            Helper.SetupUserName(View);
            Helper.SetupHost(View);
            Helper.InitializeExtraPurchaseItems(View);
        }

        /// <summary>
        /// Passes -1 through unchanged as the helper's third argument.
        /// </summary>
        private void SetupPaymentOptionExtraParameters(MultiPersonalOfferItemView itemView, PaymentOptionDTO paymentOption)
        {
            Helper.SetupPaymentOptionExtraParametersForNode(itemView, paymentOption, -1);
        }

        /// <summary>
        /// A null result means the popup closed without a purchase, and it fires the close trigger
        /// with the offer id. A result with a payment option starts the finish-purchase flow only
        /// when that option has neither a redirect machine id nor a "choose_free_spin" extra item.
        /// In every case the operation completes with the result.
        /// </summary>
        private void OnCompleteResult(PoDisplayResult result)
        {
            if (result != null && result.PaymentOption != null)
            {
                var redirectMachineId = result.PaymentOption.TryGetRedirectMachineId();
                var freeSpinIem = result.PaymentOption.ExtraPurchaseItems?.FirstOrDefault(ex => ex.Type == "choose_free_spin");
                if (redirectMachineId == null && freeSpinIem == null)
                {
                    var parameters = new Dictionary<String, object>()
                        {
                            { "FP", result.FinishedPurchase },
                            { "po_display_result", result.PersonalOffer }
                        };

                    _flowCoordinator.StartFlow(new FlowDescription("handle_finish_purchase_flow",
                        new FlowActionDescription("handle_finish_purchase_flow", "", "", parameters)));   
                }
            }

            if(result == null)
            {
                _triggerHandler.HandleTrigger(Trigger.OnClosePO, new Dictionary<string, object>
                {
                    {"CompensationTriggerListParam", PersonalOffer.PersonalOffer.Id}
                });
            }
            Operation.Complete(result);
        }

        /// <summary>
        /// pageNum indexes PaymentOptions directly, so it must lie between 0 and Count - 1. The
        /// view supplies indices from GetCurrentPage or the default index.
        /// </summary>
        private Task OnCurrentPageChanged(int pageNum)
        {
            _personalOffersClientEvents.TrackScrolling(PersonalOfferContext.POInitiator, PersonalOffer.ServerTrigger, 
                PersonalOffer.PersonalOffer, PersonalOffer.PersonalOffer.PaymentOptions[pageNum], Helper.LeftOfferTime);
            
            return Task.FromResult(true);
        }

        /// <summary>
        /// Uses the page nearest to the current scroll offset, so during a scroll it can name a
        /// page before the scroll settles.
        /// </summary>
        public PaymentOptionDTO ActiveOption
        {
            get { return PersonalOffer.PersonalOffer.PaymentOptions[View.GetCurrentPage()]; }
        }

        /// <summary>
        /// The indicator index is also the page index, because both lists were built in the same
        /// loop.
        /// </summary>
        private void IndicatorClicked(int index)
        {
            View.ScrollToPage(index);
        }

        private Task BuyCoinsBtnClicked(int index)
        {
            return Helper.PurchaseOption(PersonalOffer.PersonalOffer.PaymentOptions[index], PaymentSource.PersonalOffer);
        }

        private void ScrollingRightClicked()
        {
            View.ScrollRight();
        }

        private void ScrollingLeftClicked()
        {
            View.ScrollLeft();
        }

        protected override void OnStop()
        {
            Helper.Stop();
        }
    }

    public class MultiPersonalOfferWithScrollView : PopupsPersonalOfferCustomPersonalOfferViewBase, IPersonalOfferView
    {
        private List<MultiPersonalOfferItemView> _items;
        private ScrollNode _scrollTable;
        private readonly PagedScrollBehavior _scrollBehavior;
        /// <summary>
        /// X offsets where each page starts. The scroll behavior uses them for paging, and
        /// GetCurrentPage uses them to find the nearest page.
        /// </summary>
        private List<int> _pageStarts;
        private List<PoPageIndicatorView> _indicators;
        private List<PaymentOptionDTO> _paymentOptions;
        /// <summary>
        /// The page seen by the last UpdateView. It is compared each frame so CurrentPageChanged
        /// fires only on a change.
        /// </summary>
        private int _pageNum = 0;

        #region Declarations

        /// <summary>
        /// Starts with an empty delegate so it can be raised with no null check, even before anyone
        /// subscribes.
        /// </summary>
        public event Action<int> CurrentPageChanged = delegate (int a) {};
        #endregion

        public MultiPersonalOfferWithScrollView(Node root) : base(root)
        {
            _scrollBehavior = new PagedScrollBehavior(FramePulse, false);
        }

        /// <summary>
        /// Marshaled to the game context. If it runs before SetupItemScroll, _items is null and the
        /// text is dropped.
        /// </summary>
        public void SetOfferTimer(string timerText)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                if (_items != null)
                {
                    _items.DoForEach(item=>item.SetOfferTimer(timerText));
                }
            });
        }

        /// <summary>
        /// A state-machine event picks the layout with or without a name. The text is replaced only
        /// for a non-empty name.
        /// </summary>
        public void SetUserName(string userName)
        {
            Node userNameStatesNode = FindById("UserNameStates");
            TextRendererNode userNameText = FindById<TextRendererNode>("UserName");
            if (userNameStatesNode?.StateMachine != null)
            {
                var eventName = String.IsNullOrEmpty(userName) ? "without_name" : "with_name";
                userNameStatesNode.StateMachine.SendEvent(new ParamEvent<string>(eventName));
            }

            if (userNameText != null && !string.IsNullOrEmpty(userName))
            {
                userNameText.Text = userName;
            }
        }

        public void SetHost(string host)
        {
            TextRendererNode hostNameText = FindById<TextRendererNode>("HostName");
            if(hostNameText != null)
            {
                // An empty or null host hides and deactivates the text node.
                hostNameText.Visible = hostNameText.Active = !String.IsNullOrEmpty(host);
                hostNameText.Text = host;
            }
        }

        /// <summary>
        /// Needs at least one item, because items[0] gives the size used for all of them. Three
        /// items 400 wide make a content area 1200 wide.
        /// </summary>
        public void SetupItemScroll(Offer personalOffer, List<MultiPersonalOfferItemView> items, List<PoPageIndicatorView> indicators)
        {
            _paymentOptions = personalOffer.PersonalOffer.PaymentOptions;
            _items = items;

            _indicators = indicators;

            _itemContainer.IsTouchable = true;
            _itemContainer.TouchableArea = _itemContainer.BoundingRect;
            _scrollTable = new ScrollNode(Game, new Size(items.Count * items[0].ItemSize.Width, items[0].ItemSize.Height))
            {
                BoundingRect = _itemContainer.BoundingRect,
                ScrollBehaviour = _scrollBehavior
            };
            _scrollTable.IsTouchable = true;
            _scrollTable.TouchableArea = _itemContainer.BoundingRect;

            // With items 400 wide, the page starts are 0, 400 and 800.
            _pageStarts = items.Select((item, index) => item.ItemSize.Width * index).ToList();
            _scrollBehavior.SetPageStarts(_pageStarts);
            
            // The node tree is changed on the game context. _scrollTable and _pageStarts are
            // already set, so GetCurrentPage works as soon as this method returns.
            ContextMarshaller.Marshal(Game, () =>
            {
                // The scroll node's first child is used as the container that scrolls.
                var content = _scrollTable.Children[0];

                for (int x = 0; x < _items.Count; x++)
                {
                    content.AddChild(_items[x]);
                    _items[x].TransformModel.Position = new Vector2D(_items[0].ItemSize.Width * x, 0);
                }

                _itemContainer.AddChild(_scrollTable);

                for (int x = 0; x < _indicators.Count; x++)
                {
                    // Centers the row of indicators. Four indicators 30 wide get x values of -60,
                    // -30, 0 and 30, so the row spans from -60 to 60.
                    _indicators[x].TransformModel.Position = new Vector2D(-_indicators[0].ItemSize.Width * _indicators.Count / 2 + x * _indicators[0].ItemSize.Width, 0);
                    _pageIndicatorPlace.AddChild(_indicators[x]);
                }
            });
        }

        /// <summary>
        /// Finds the item at the same position as the option in the payment options list. Returns
        /// false when the option is not in the list or has no matching item.
        /// </summary>
        public bool AddExtraPurchaseItem(PaymentOptionDTO paymentOption, string itemType, Node extraPurchaseItemNode)
        {
            var index = _paymentOptions.IndexOf(paymentOption);
            if(index < 0 || index >= _items.Count)
            {
                return false;
            }

            return _items[index].AddExtraPurchaseItem(itemType, extraPurchaseItemNode);
        }

        /// <summary>
        /// Runs every frame. With one item or none, the arrows are only hidden and no page events
        /// are raised.
        /// </summary>
        private void UpdateView()
        {
            if (_items.Count <= 1)
            {
                _scrollingLeftBtn.Hidden = true;
                _scrollingRightBtn.Hidden = true;
            }
            else
            {
                var pageNum = GetCurrentPage();
                if(pageNum != _pageNum)
                {
                    // The nearest page can change in the middle of a drag, so this can fire before
                    // the scroll snaps.
                    CurrentPageChanged(pageNum);
                }
                
                _pageNum = pageNum;
                for(var i = 0; i < _items.Count; i++)
                {
                    // Only the current page and its direct neighbours stay visible. On page 3,
                    // items 2, 3 and 4 are shown.
                    _items[i].Hidden = i < _pageNum - 1  || i > _pageNum + 1;
                }

                for(var i = 0; i < _indicators.Count; i++)
                {
                    // The indicator of the current page is disabled and all the others are
                    // enabled.
                    if(i == _pageNum)
                        _indicators[i].DisableIndicator();
                    else
                        _indicators[i].EnableIndicator();
                }

                // The left arrow is disabled on the first page and the right arrow on the last
                // page; otherwise each gets "up".
                if (_pageNum <= 0)
                    _scrollingLeftBtn.SendEventIfNeeded("dis");
                else
                    _scrollingLeftBtn.SendEventIfNeeded("up");

                if (_pageNum >= _pageStarts.Count - 1)
                    _scrollingRightBtn.SendEventIfNeeded("dis");
                else
                    _scrollingRightBtn.SendEventIfNeeded("up");
            }
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            UpdateView();
        }

        public void SetupCurrentPage(int currentIndex)
        {
            _scrollBehavior.SetPage(currentIndex);
            CurrentPageChanged(currentIndex);
        }

        /// <summary>
        /// Steps from the nearest page and ignores a step outside the range. On the last page,
        /// ScrollRight does nothing.
        /// </summary>
        private void ScrollDirection(int direction)
        {
            var pageNum = GetCurrentPage();
            pageNum += direction;
            if (pageNum < 0 || pageNum >= _pageStarts.Count)
                return;

            _scrollBehavior.ScrollToPage(pageNum);
        }

        /// <summary>
        /// Scans for the page start nearest to ContentOffset.X, and the strict comparison keeps the
        /// lower index on a tie. With starts 0, 400 and 800 and an offset of 250, the distances are
        /// 250, 150 and 550, giving page 1. With no pages it returns 0.
        /// </summary>
        public int GetCurrentPage()
        {
            float localBest = int.MaxValue;
            int res = 0;
            for (int i = 0; i < _pageStarts.Count; i++)
            {
                var curVal = Math.Abs(_pageStarts[i] - _scrollTable.ContentOffset.X);
                if (curVal < localBest)
                {
                    localBest = curVal;
                    res = i;
                }
            }
            return res;
        }

        public void ScrollRight()
        {
            ScrollDirection(1);
        }

        public void ScrollLeft()
        {
            ScrollDirection(-1);
        }

        /// <summary>
        /// Does no bounds check here, unlike ScrollDirection. Indicator callers pass valid indices.
        /// </summary>
        public void ScrollToPage(int index)
        {
            _scrollBehavior.ScrollToPage(index);
        }

        /// <summary>
        /// Forwards the interface's close event to the inherited CloseBtnClicked event.
        /// </summary>
        event Action IPersonalOfferView.CloseBtnClicked
        {
            add { CloseBtnClicked += value; }
            remove { CloseBtnClicked -= value; }
        }
    }

    public class MultiPersonalOfferItemView : PopupsPersonalOfferItemViewBase
    {
        private readonly Node _extraPurchaseCountNode;
        private readonly IPriceFormatter _priceFormatter;

        /// <summary>
        /// Numbered gift holders giftHolder_0 to giftHolder_4. Any that is missing from the scene
        /// is null.
        /// </summary>
        private readonly Node[] _extraPurchaseItemHolders;
        /// <summary>
        /// How many numbered holders have been filled, which is also the index of the next one to
        /// fill.
        /// </summary>
        private int _extraPurchaseItemsCount;
        /// <summary>
        /// How many dedicated holders have been used, which numbers the show_extraHolder_n events.
        /// </summary>
        private int _dedicatedHoldersUsedCount;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(MultiPersonalOfferItemView));

        public MultiPersonalOfferItemView(Node root, IPriceFormatter priceFormatter) : base(root)
        {
            _priceFormatter = priceFormatter;
            _extraPurchaseCountNode = FindById("gifts");
            _extraPurchaseItemHolders = Enumerable.Range(0, 5).Select(i => FindById($"giftHolder_{i}")).ToArray();
        }

        public void SetupPaymentOption(PaymentOptionDTO paymentOption)
        {
            _coinsText.Text = NumberFormatter.Format(paymentOption.EndValue, 2);
            _oldPriceText.Text = NumberFormatter.Format(paymentOption.StartValue, 2);
            SetDiscount(paymentOption);
            _priceText.SetupLocalPriceSafe(_priceFormatter, paymentOption);
            // A null ContributionPoints is shown as 0.
            _loyaltyPointsText.Text = NumberFormatter.Format(paymentOption.ContributionPoints ?? 0, 2);
        }

        /// <summary>
        /// Only a positive discount changes the scene. A text node gets the number itself. Any
        /// other node gets a state event named after it, so a discount of 25 sends "25".
        /// </summary>
        private void SetDiscount(PaymentOptionDTO paymentOption)
        {
            if(paymentOption.DiscountInPercent > 0)
            {
               string discount = paymentOption.DiscountInPercent.ToString();

               var discountNodes = FindAllById<Node>("discount");
                if(!discountNodes.Any())
                {
                    Log.Info("Unable to set discount percent. Dynamic field is missing in scene");
                }
                foreach(var discountNode in discountNodes)
                {
                    var discountText = discountNode as BitmapTextNode;
                    if(discountText != null)
                    {
                        discountText.Text = discount;
                    }
                    else
                    {
                        discountNode.StateMachine?.SendEvent(new ParamEvent<string>(discount));
                    }
                }
            }
        }

        /// <summary>
        /// First tries a holder dedicated to the type, with id itemType + "_extraHolder". Each
        /// success sends show_extraHolder_1, then show_extraHolder_2, and so on. Otherwise the next
        /// numbered gift holder is used, so a third item goes into giftHolder_2 and sends
        /// "gifts_3". If that slot is null, this and every later call fail, because the count does
        /// not advance.
        /// </summary>
        public bool AddExtraPurchaseItem(string itemType, Node extraPurchaseItemNode)
        {
            var extraItemsHolder = FindById(itemType + "_extraHolder");
            var holdersStates = FindById("extraHolderStates");
            if(extraItemsHolder != null && holdersStates != null)
            {
                extraItemsHolder.AddChild(extraPurchaseItemNode);
                holdersStates.SendEventIfNeeded($"show_extraHolder_{++_dedicatedHoldersUsedCount}");
                return true;
            }

            if (_extraPurchaseItemHolders.Length > _extraPurchaseItemsCount && _extraPurchaseItemHolders[_extraPurchaseItemsCount] != null)
            {
                _extraPurchaseItemHolders[_extraPurchaseItemsCount].AddChild(extraPurchaseItemNode);
                _extraPurchaseCountNode?.StateMachine?.SendEvent(new ParamEvent<string>($"gifts_{++_extraPurchaseItemsCount}"));
                return true;
            }

            return false;
        }

        public void SetOfferTimer(string timerText)
        {
            // Searches from SceneRoot, and sets the timer text even when no state switch is found.
            var timerVisibilitySwitcher = SceneRoot.FindById("timerStates");
            if(timerVisibilitySwitcher?.StateMachine != null)
            {
                timerVisibilitySwitcher.SendEventIfNeeded(string.IsNullOrEmpty(timerText) ? "timer_off" : "timer_on");
            }

            _timerText.Text = timerText;
        }

        /// <summary>
        /// Comes from the root's bounding rectangle and drives page width, content size and page
        /// starts.
        /// </summary>
        public Size ItemSize => _root.BoundingRect.Size;
    }
}
