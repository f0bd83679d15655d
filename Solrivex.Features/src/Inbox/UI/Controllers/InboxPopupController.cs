/*
 * Builds and runs the inbox popup. On initialization it sorts the incoming item views so personal
 * offers come first, pairs each view with item controllers resolved from the Autofac scope or
 * created from feature configurations, passes the views to the popup view and initializes the
 * controllers. On start it subscribes to the view's buttons and to offer-cooldown events, pauses
 * the tutorial and starts the controllers, using their Shown and Closed events to hide or minimize
 * the intercom. Items can be added, removed or rebuilt while the popup is open. On stop it
 * disposes in-app setup handles under a shared semaphore, tracks how the popup closed, resumes the
 * tutorial and stops the controllers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Intercom;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.Inapps.ClientEvents;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Services;
using Solrivex.Features.Inbox.UI.Views;
using Solrivex.Features.InboxReward;
using Solrivex.Features.PersonalOffers;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.Tutorial;
using Solrivex.Features.UplayedFeatures.UI;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.Compensations;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;

namespace Solrivex.Features.Inbox.UI.Controllers
{
    public class InboxPopupController : OperationControllerBase<CompositeInboxPopupOperation, InboxPopupView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("InboxController");
        /// <summary>
        /// Holds every controller passed to RegisterController, in registration order, and that
        /// order drives Initialize, Start and Stop. One view can end up with several controllers,
        /// for example a personal offer controller plus ones created from feature configurations.
        /// </summary>
        private readonly List<IInBoxItemViewController> _controllers = new List<IInBoxItemViewController>();
        /// <summary>
        /// The semaphore is static, so all instances of this controller share it. It serializes the
        /// SetupViewParams calls in SetupControllers with the disposal of their results in
        /// OnStopAsync.
        /// </summary>
        private static SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Holds the handles returned by SetupViewParams for in-app item views. OnStopAsync
        /// disposes them.
        /// </summary>
        private readonly List<IDisposable> _toDispose = new List<IDisposable>();
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IInboxClientEvents _inboxClientEvents;
        private readonly ITutorialManager _tutorialManager;
        /// <summary>
        /// Not readonly because RefreshInboxItems replaces it with a freshly created list.
        /// SetupControllers sorts this list in place.
        /// </summary>
        private List<IInBoxItemView> _itemViews;
        private readonly IIntercom _intercom;
        private readonly IFeatureFactory _featureFactory;
        private readonly IInboxPersonalOfferItemManager _inboxPersonalOfferItemManager;
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IBonusService _bonusService;
        private readonly IInboxResourceLoader _inboxResourceLoader;
        private readonly IInboxViewItemsCreator _inboxViewItemsCreator;
        private readonly IInboxRewardControllerCreator _inboxRewardControllerCreator;
        private readonly IInAppMessageManager _inAppMessageManager;

        public InboxPopupController(InboxPopupView view,
            CompositeInboxPopupOperation operation,
            List<IInBoxItemView> itemViews,
            ILifetimeScope lifetimeScope,
            IInboxClientEvents inboxClientEvents,
            ITutorialManager tutorialManager,
            IIntercom intercom,
            IFeatureFactory featureFactory,
            IInboxPersonalOfferItemManager inboxPersonalOfferItemManager,
            IPersonalOffersManager personalOffersManager,
            ITopButtonsProvider topButtonsProvider,
            IPiggyBankManager piggyBankManager,
            IBonusService bonusService, 
            IInboxResourceLoader inboxResourceLoader,
            IInboxViewItemsCreator inboxViewItemsCreator,
            IInboxRewardControllerCreator inboxRewardControllerCreator,
            IInAppMessageManager inAppMessageManager)
            : base(view, operation)
        {
            _lifetimeScope = lifetimeScope;
            _inboxClientEvents = inboxClientEvents;
            _itemViews = itemViews;
            _tutorialManager = tutorialManager;
            _intercom = intercom;
            _featureFactory = featureFactory;
            _inboxPersonalOfferItemManager = inboxPersonalOfferItemManager;
            _personalOffersManager = personalOffersManager;
            _topButtonsProvider = topButtonsProvider;
            _piggyBankManager = piggyBankManager;
            _bonusService = bonusService;
            _inboxResourceLoader = inboxResourceLoader;
            _inboxViewItemsCreator = inboxViewItemsCreator;
            _inboxRewardControllerCreator = inboxRewardControllerCreator;
            _inAppMessageManager = inAppMessageManager;
        }

        /// <summary>
        /// The order matters. InitItems must create and register the controllers before
        /// InitializeControllers walks the list, or nothing would be initialized.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();
            await InitItems();
            InitializeControllers();
        }

        private async Task InitItems()
        {
            // Controllers are set up first because SetupControllers also sorts the list, so the
            // view receives the items in sorted order.
            await SetupControllers(_itemViews);
            View.SetItemViews(_itemViews);
            View.SetupItemScroll();
        }
 
        private async Task SetupControllers(List<IInBoxItemView> itemViews)
        {
            // The comparison puts personal offer views first. For example, if view1 is a plain
            // item and view2 is an offer, the result is 1 - 0 = 1, so view2 goes before view1.
            // List.Sort is not stable, so the relative order of non-offer items may change.
            itemViews.Sort((view1, view2) => (view2 is IInboxPersonalOfferView ? 1 : 0) - (view1 is IInboxPersonalOfferView ? 1 : 0));
            // Features are fetched once. Each item view is then offered to every feature's item
            // and reward configuration, and each configuration decides whether it creates a
            // controller for that view.
            var features = _featureFactory.GetFeatures();
            foreach (var itemView in itemViews)
            {
                // The type checks below are not exclusive. A view that matches several of them
                // gets one controller per match, on top of any controllers created from feature
                // configurations.
                if (itemView is IInboxPersonalOfferView personalOfferView)
                {
                    RegisterInboxPersonalOfferController(personalOfferView);
                }
                foreach (var feature in features)
                {
                    RegisterControllerByInboxConfiguration(feature.InboxItemConfiguration, itemView);
                    RegisterControllerByInboxRewardConfiguration(feature.InboxRewardConfiguration, itemView);
                }

                if (itemView is INotComplitedItemView notComplitedItemView)
                {
                    // In every resolve here, position 0 is this popup controller and position 1 is
                    // the item view.
                    var controller = _lifetimeScope
                        .Resolve<NotComplitedItemViewController>(new PositionalParameter(0, this), new PositionalParameter(1, notComplitedItemView));
                    RegisterController(controller);
                }

                if (itemView is IInboxInAppView inAppView)
                {
                    var controller = _lifetimeScope
                        .Resolve<InboxInAppViewController>(new PositionalParameter(0, this), new PositionalParameter(1, inAppView));
                    await _semaphoreSlim.WaitAsync();
                    try
                    {
                        // The item view must also be a Pulse.Scene.Node, or the cast throws. The
                        // returned handle is kept so that OnStopAsync can dispose it.
                        _toDispose.Add(await _inAppMessageManager.SetupViewParams(inAppView.InApp, (Pulse.Scene.Node)itemView).ConfigureAwait(false));
                    }
                    finally
                    {
                        _semaphoreSlim.Release();
                    }

                    RegisterController(controller);
                }

                if (itemView is IInboxCompensationView compensationView)
                {
                    // A compensation view gets exactly one controller: the free-spins chooser when
                    // its gift holds the ChooseFreeSpins currency, otherwise the generic
                    // compensation controller.
                    if (compensationView.Gift.HasCurrency(CurrencyType.ChooseFreeSpins))
                    {
                        var controller = _lifetimeScope
                            .Resolve<InboxChooseFreeSpinsItemController>(new PositionalParameter(0, this), new PositionalParameter(1, compensationView));
                        RegisterController(controller);
                    }
                    else
                    {
                        var controller = _lifetimeScope
                            .Resolve<InboxCompensationViewController>(new PositionalParameter(0, this), new PositionalParameter(1, compensationView));
                        RegisterController(controller);
                    }
                }

                if (itemView is IVideoRewardItemView videoRewardItemView)
                {
                    var controller = _lifetimeScope
                        .Resolve<VideoRewardItemViewController>(new PositionalParameter(0, this), new PositionalParameter(1, videoRewardItemView));
                    // Coins are filled before registration, so they are in place before Initialize
                    // and Start run.
                    controller.FillGCoins();
                    RegisterController(controller);
                }

                if (itemView is IInboxPiggyBankView inboxPiggyBankView)
                {
                    // The piggy bank controller's data is filled before it is registered. The
                    // returned controller is not used here.
                    await RegisterInboxPiggyBankController(inboxPiggyBankView).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// The type named by ItemControllerConfiguration is resolved from the scope and must
        /// implement IInboxItemControllerConfiguration. The configuration may return null when it
        /// has no controller for this view.
        /// </summary>
        private void RegisterControllerByInboxConfiguration(InboxItemConfiguration inboxItemConfiguration, IInBoxItemView itemView)
        {
            if (inboxItemConfiguration == null)
                return;
            var inBoxItemConfiguration = _lifetimeScope.Resolve(inboxItemConfiguration.ItemControllerConfiguration) as IInboxItemControllerConfiguration;
            var InboxItemViewController = inBoxItemConfiguration.CreateInBoxItemViewController(_lifetimeScope, itemView, this);
            if (InboxItemViewController != null)
            {
                RegisterController(InboxItemViewController);
            }
        }

        private void RegisterControllerByInboxRewardConfiguration(InboxRewardConfiguration inboxRewardConfiguration, IInBoxItemView itemView)
        {
            // All three values (the configuration, FeatureType and ClickOperationType) are
            // required. If any is missing, the view gets no reward controller from this feature.
            if (inboxRewardConfiguration is null || inboxRewardConfiguration.FeatureType is null 
                                                 || inboxRewardConfiguration.ClickOperationType is null)
            {
                return;
            }
            var inboxItemViewController = _inboxRewardControllerCreator.CreateInBoxItemViewController(itemView, this, 
                inboxRewardConfiguration.FeatureType, inboxRewardConfiguration.ClickOperationType);
            if (inboxItemViewController != null)
            {
                RegisterController(inboxItemViewController);
            }
        }

        private async Task<InboxPiggyBankController> RegisterInboxPiggyBankController(IInboxPiggyBankView inboxPiggyBankView)
        {
            var controller = CreatePiggyBankController(inboxPiggyBankView);
            await controller.FillData().ConfigureAwait(false);
            RegisterController(controller);
            return controller;
        }

        /// <summary>
        /// Chooses the controller class in priority order. A continuous purchase wins over any
        /// promotion; with no promotion the base controller is used; CollectMore selects the
        /// more-coins controller; every other promotion type uses the base controller. For example,
        /// a continuous purchase combined with an active CollectMore promotion still yields the
        /// continuous-purchase controller. GetActivePromotion is called even when that early return
        /// happens.
        /// </summary>
        private InboxPiggyBankController CreatePiggyBankController(IInboxPiggyBankView inboxPiggyBankView)
        {
            var piggyBank = _piggyBankManager.PiggyBank;
            var promotion = piggyBank.GetActivePromotion();
            InboxPiggyBankController controller = null;

            if (piggyBank.PiggyBankContinuousPurchase != null)
            {
                controller = _lifetimeScope.Resolve<InboxPiggyBankContinuesPurchaseController>(new PositionalParameter(0, this),
                    new PositionalParameter(1, inboxPiggyBankView));
                return controller;
            }

            if (promotion == null)
            {
                controller = _lifetimeScope.Resolve<InboxPiggyBankController>(new PositionalParameter(0, this),
                    new PositionalParameter(1, inboxPiggyBankView));
                return controller;
            }

            switch (promotion.PromotionTypeEnum())
            {
                case PiggyPromotion.None:
                case PiggyPromotion.PriceDiscount:
                case PiggyPromotion.SaveMore:
                case PiggyPromotion.InitialBalanceMore:
                    controller = _lifetimeScope.Resolve<InboxPiggyBankController>(new PositionalParameter(0, this),
                        new PositionalParameter(1, inboxPiggyBankView));
                    break;
                case PiggyPromotion.CollectMore:
                    controller = _lifetimeScope.Resolve<InboxPiggyBankMoreCoinsController>(new PositionalParameter(0, this),
                        new PositionalParameter(1, inboxPiggyBankView));
                    break;
                default:
                    controller = _lifetimeScope.Resolve<InboxPiggyBankController>(new PositionalParameter(0, this),
                        new PositionalParameter(1, inboxPiggyBankView));
                    break;
            }

            return controller;
        }

        /// <summary>
        /// Only records the controller. Initialize and Start are invoked by the callers, either
        /// through InitializeControllers and StartControllers or directly.
        /// </summary>
        private void RegisterController(IInBoxItemViewController controller)
        {
            _controllers.Add(controller);
        }
        
        /// <summary>
        /// When an item's content closes, the intercom comes back minimized in its inbox placement.
        /// </summary>
        private void Controller_OnClosed()
        {
            _intercom?.ShowMinimized(IntercomPlace.Inbox);
        }

        /// <summary>
        /// When an item shows its content, the intercom is hidden.
        /// </summary>
        private void Controller_OnShown()
        {
            _intercom?.Hide();
        }

        private void InitializeControllers()
        {
            foreach (var controller in _controllers)
            {
                controller.Initialize();
            }
        }

        /// <summary>
        /// Handlers are attached before Start, so Shown or Closed raised during Start are already
        /// handled. Controllers start one after another, in list order.
        /// </summary>
        private async Task StartControllers()
        {
            foreach (var controller in _controllers)
            {
                controller.Shown += Controller_OnShown;
                controller.Closed += Controller_OnClosed;
                await controller.Start();
            }
        }
        
        /// <summary>
        /// Each controller is stopped before its handlers are detached. The intercom is then hidden
        /// whatever the controllers last raised.
        /// </summary>
        private async Task StopControllers()
        {
            foreach (var controller in _controllers)
            {
                await controller.Stop();
                controller.Shown -= Controller_OnShown;
                controller.Closed -= Controller_OnClosed;
            }

            _intercom?.Hide();
        }

        /// <summary>
        /// Each registration hands the base class both the subscribe and the unsubscribe action for
        /// its event. The close button uses a plain action, while the two tab buttons return tasks.
        /// </summary>
        protected override void OnStart()
        {
            _inboxClientEvents.TrackPopup(InboxEventValue.Displayed);
            
            SetupActionEventHandler(
                act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act,
                OnCloseBtnClicked);
            
            SetupEventHandler(
                act => View.GiftsFeedBtnClicked += act,
                act => View.GiftsFeedBtnClicked -= act,
                OnGiftsFeedBtnClicked);
            
            SetupEventHandler(
                act => View.SendGiftsBtnClicked += act,
                act => View.SendGiftsBtnClicked -= act,
                OnSendGiftsBtnClicked);

            // Offer cooldown endings can add a new personal offer item while the popup is open.
            SetupActionEventHandler<PersonalOfferDTO>(
                act => _personalOffersManager.OfferCooldownEnded += act,
                act => _personalOffersManager.OfferCooldownEnded -= act,
                async (param) => await OnOfferCooldownEnded(param));
        }

        /// <summary>
        /// CooldownLocker belongs to the personal offers manager, so this handler waits for any
        /// other holder of that lock. The two checks split on the "on_inbox" trigger, so at most
        /// one of them adds an item.
        /// </summary>
        private async Task OnOfferCooldownEnded(PersonalOfferDTO personalOffer)
        {
            await _personalOffersManager.CooldownLocker.WaitAsync();

            try
            {
                await CheckShowInInbox(personalOffer);
                await CheckInboxType(personalOffer);
            }
            finally
            {
                _personalOffersManager.CooldownLocker.Release();
            }
        }

        /// <summary>
        /// Handles offers without the "on_inbox" trigger. The item is added only when the offer is
        /// the manager's current active offer, has a nonzero duration and has ShowInIndox set to
        /// true; a null flag counts as false. The top bar's inbox button is then displayed.
        /// </summary>
        private async Task CheckShowInInbox(PersonalOfferDTO personalOffer)
        {
            if (_personalOffersManager.PersonalOfferHasTrigger(personalOffer, "on_inbox"))
                return;

            var activeOffer = _personalOffersManager.ActiveOffer;

            if (activeOffer?.PersonalOffer == null)
                return;

            if (activeOffer.PersonalOffer.DurationInSeconds == 0)
                return;

            if (activeOffer.PersonalOffer.Id != personalOffer.Id)
                return;

            if (activeOffer.PersonalOffer.ShowInIndox != true)
                return;

            await AddInboxItemByOffer(activeOffer);

            _topButtonsProvider.TopButtons.DisplayInbox();
        }

        /// <summary>
        /// Handles offers with the "on_inbox" trigger by asking the manager to validate them and
        /// then adding the offer that validation returns.
        /// </summary>
        private async Task CheckInboxType(PersonalOfferDTO personalOffer)
        {
            if (!_personalOffersManager.PersonalOfferHasTrigger(personalOffer, "on_inbox"))
                return;

            var result = await _personalOffersManager.ValidateInboxOffer(personalOffer, "on_inbox");

            // ValidationPassed is a nullable flag, and null is treated as a failure. A missing
            // result, a missing displayed offer or a zero duration also skips the add.
            if (_personalOffersManager.PersonalOffersResponse.ValidationPassed != true || result?.DisplayedOffer == null || result.DisplayedOffer.PersonalOffer?.DurationInSeconds == 0)
                return;

            await AddInboxItemByOffer(result.DisplayedOffer);
        }

        /// <summary>
        /// Follows the same sequence as the normal flow: create the view, attach the offer,
        /// register and Initialize the controller, then AddItem shows the view and starts the
        /// controller.
        /// </summary>
        private async Task AddInboxItemByOffer(Offer offer)
        {
            var view = await _inboxPersonalOfferItemManager.CreateInboxPersonalOfferView(offer.PersonalOffer);
            view.SetPersonalOffer(offer);
            var controller = RegisterInboxPersonalOfferController(view);
            controller.Initialize();

            await AddItem(view, controller);
        }

        private InboxPersonalOfferControllerBase RegisterInboxPersonalOfferController(IInboxPersonalOfferView view)
        {
            InboxPersonalOfferControllerBase controller = null;

            // This is an exact type comparison. A subclass of InboxMultiplePersonalOfferView would
            // get the single-offer controller.
            if (view.GetType() == typeof(InboxMultiplePersonalOfferView))
            {
                controller =
                    _lifetimeScope.Resolve<InboxMultiplePersonalOfferViewController>(new PositionalParameter(0, this),
                        new PositionalParameter(1, view));
            }
            else
            {
                controller = _lifetimeScope.Resolve<InboxPersonalOfferViewController>(new PositionalParameter(0, this), new PositionalParameter(1, view));
            }

            RegisterController(controller);
            return controller;
        }

        /// <summary>
        /// The tutorial is paused before any item controller starts.
        /// </summary>
        protected override Task OnStartAsync()
        {
            _tutorialManager.Pause(true);
            return StartControllers();
        }
 
        protected override async Task OnStopAsync()
        {
            // The shared semaphore keeps this disposal from overlapping an in-app SetupViewParams
            // call.
            await _semaphoreSlim.WaitAsync();
            try
            {
                _toDispose.DoForEach(d=>d.Dispose());
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            // A null operation result marks a plain close, either from the close button or from an
            // emptied list. Any other result counts as closed by an item action.
            _inboxClientEvents.TrackPopup(Operation.ResultTask.Result == null
                ? InboxEventValue.Closed
                : InboxEventValue.ClosedByAction);
            
            _tutorialManager.Resume(true);
            await StopControllers().ConfigureAwait(false);
        }

        private Task OnGiftsFeedBtnClicked()
        {
            // Switches the operation's controller to the gifts feed tab.
            return Operation.Controller.GiftFeedTab();
        }
        
        private Task OnSendGiftsBtnClicked()
        {
            // Switches the operation's controller to the send-gifts tab.
            return Operation.Controller.SendGiftsTab();
        }

        /// <summary>
        /// A controller is stopped only if it is still registered, so repeated calls do not stop it
        /// twice. The view is removed either way. When the last item goes and
        /// emptyOperationComplete is true, the popup completes with null, which OnStopAsync tracks
        /// as Closed.
        /// </summary>
        public async Task RemoveItem(IInBoxItemView view, IInBoxItemViewController controller, bool emptyOperationComplete = true)
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                if (_controllers.Contains(controller))
                {
                    _controllers.Remove(controller);
                    await controller.Stop().ConfigureAwait(false);
                }

                View.RemoveItem(view);

                if (View.ItemViews.Count == 0 & emptyOperationComplete)
                {
                    Operation.Complete(null);
                }
            }
        }

        /// <summary>
        /// Does nothing if either argument is null. Registering and initializing the controller is
        /// the caller's job. Here the table is hidden while the view is added and its controller is
        /// started, then shown again.
        /// </summary>
        public async Task AddItem(IInBoxItemView view, IInBoxItemViewController controller)
        {
            if (view == null || controller == null)
                return;

            using (Operation.Context.ViewContext.SpinningSection())
            {
                View.SetTableVisibility(false);
                View.AddItem(view);
                await controller.Start();
                View.SetTableVisibility(true);
            }
        }
        
        public async Task RefreshInboxItems()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                // The table stays hidden, inside the spinning section, for the whole rebuild.
                View.SetTableVisibility(false);
                // Rebuilds every item from scratch. The old controllers are stopped, the controller
                // list and the scroll table are emptied before InitItems repopulates them, then the
                // new controllers are initialized and started.
                _itemViews = await _inboxViewItemsCreator.CreateInboxViewItems(null);
                await StopControllers();
                _controllers.Clear();
                View.ClearScrollTable();
                await InitItems();
                InitializeControllers();
                await StartControllers();
                // StopControllers hid the intercom; show it minimized again for the rebuilt list.
                _intercom?.ShowMinimized(IntercomPlace.Inbox);
                View.SetTableVisibility(true);
            }
        }
        
        /// <summary>
        /// Completing with null closes the popup as a plain close, not an item action.
        /// </summary>
        private void OnCloseBtnClicked()
        {
            Operation.Complete(null);
        }
    }
}
