/*
 * Runs a purchase shop for the slot machine. It loads a shop scene under the game node and draws
 * one page per module from the session's StaticModulesShopInfo. Item and character button presses
 * become PickStatic requests. Presses are queued in _clickActions and sent one at a time by the
 * GameTimer callback, which awaits SendToServer; that calls Send for the request and conversion,
 * then OnResponse, which plays the result through ActionActivator sequences. Free spin and bonus
 * results are written into the game state machine's CurrentResponse before Resume is called.
 * UpdatePageStatus redraws buttons, characters and both crystal counters from the returned module
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.Cheat;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.Character;
using Solrivex.Network;
using Solrivex.Network.Api.Slots.Dto;
using MetroLog;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.Shop
{
    using BonusResult = ReelEngine.NetAPI.BonusResult;
    using BonusRound = ReelEngine.NetAPI.BonusRound;
    using FreeSpinsGroup = ReelEngine.NetAPI.FreeSpinsGroup;
    using FreeSpinsInfo = ReelEngine.NetAPI.FreeSpinsInfo;
    /// <summary>
    /// The constructor only gathers services and wraps two state machine enter actions. Every scene
    /// lookup and button hookup happens in Initialize, so the button fields stay null until it has
    /// run.
    /// </summary>
    internal class Game144ShopFeature
        : GameComponentProvider
        , IGame144ShopFeature
    {
        /// <summary>
        /// Hides the base class logger with one named after this feature. It is used only to mark
        /// the start and end of shop initialization.
        /// </summary>
        private new static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game144ShopFeature");

        private ServiceContainer _container;
        private GameStateMachine<ISpinResponse> _gameStateMachine;


        /// <summary>
        /// The game's main node. It is the parent of the loaded shop scene and holds the wizard,
        /// character_N, crystal_txt, shop_Button and tutorial nodes found elsewhere in this class.
        /// </summary>
        protected readonly Node _root;
        /// <summary>
        /// The "shop" node inside the loaded scene. Page, Item_, Char_, level, persHolder_ and
        /// tooltip lookups all run under it.
        /// </summary>
        protected Node _shopNode;
        private readonly ISlotsApiService _slotsApiService;
        private readonly GameOperation _gameOperation;
        private ButtonNode _enterBtn;
        private ButtonNode _backToGame;
        private ButtonNode _previousPage;
        private ButtonNode _nextPage;
        private SlotSession _slotSession;
        /// <summary>
        /// Index of the module page shown when the shop opens. It starts as the session's Selected
        /// value, is set by a character button, and is replaced by _lastBoughtItem when the shop
        /// closes after a purchase.
        /// </summary>
        private int _currentPage;
        private IHudCoordinator _hudCoordinator;
        private IUserInfoHolder _userInfoHolder;
        private IBalanceUpdater _balanceUpdater;
        /// <summary>
        /// Last known shop state. InitShop sets it from the session, and SendToServer replaces it
        /// after a purchase (actionId 1) that returns modules. OnResponse also stores the reply
        /// here when a NewLevel result defers the page redraw.
        /// </summary>
        private StaticModulesShopInfo _actualShopStatus;
        private List<CheatNode> _cheatNode;
        /// <summary>
        /// Crystal value the counters were last told to show. Both crystal setters compare new
        /// values against it, so it must change only through them.
        /// </summary>
        private double _crystalsAmount;
        /// <summary>
        /// Page whose wizard pose was last shown. CloseShop uses it as the "from" part of the
        /// wizard transition event.
        /// </summary>
        private int _lastWizard;
        /// <summary>
        /// -1 means no purchase since the shop was opened or a page was picked. Otherwise it holds
        /// the page index of the last purchase, not a button index, and CloseShop switches
        /// _currentPage to it.
        /// </summary>
        private int _lastBoughtItem = -1;
        /// <summary>
        /// Drives the crystal count-down animation in SetCrystalAmount, and is ended when the shop
        /// closes.
        /// </summary>
        private ActionActivator _activator;
        /// <summary>
        /// Plays the free spin and bonus result sequences built in OnResponse. End is called before
        /// each new Action is assigned, so a new result cancels any sequence still running.
        /// </summary>
        private ActionActivator _newLevelctivator;
        /// <summary>
        /// Plays the page-completed sequence that OpenShop starts when the current page has no
        /// unbought buttons.
        /// </summary>
        private ActionActivator _completedActivator;
        /// <summary>
        /// Listens on the "listener" node next to the current character during a level-up. Its
        /// event releases the AwaitableAction that starts that sequence.
        /// </summary>
        private IResourceEntityListener _listener;
        private IResourceEntityListener _switchListener;
        private IGame144Character _charController;
        private readonly ISpinParams _spinParams;
        /// <summary>
        /// Set when the enter button is pressed during autospin. The wrapped RegularSpins enter
        /// action reads it to open the shop on the next entry, and Accelerate entry clears it.
        /// </summary>
        private bool _openShopAfterAutospin = false;

        protected readonly Node _tutorial;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IHierarchicContentManager _shopContentManager;
        /// <summary>
        /// Its Elapsed event runs GameTimerOnElapsed, and AwaitOnSendToServer calls Fire after each
        /// enqueue so the queue is drained without waiting for a tick.
        /// </summary>
        private GameTimer _gameTimer;
        /// <summary>
        /// FIFO of pending shop requests. Identical pending entries are rejected on enqueue. The
        /// queue is cleared by CloseShop, by a FreeSpin result, and when the drain loop finds the
        /// state machine outside the states it accepts.
        /// </summary>
        private Queue<Game144ClickAction> _clickActions = new Queue<Game144ClickAction>();

        /// <summary>
        /// Re-entrancy guard for the async drain. It is set before the first await so a timer tick
        /// that arrives mid-request returns at once.
        /// </summary>
        private bool _isRunning;
        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check even when nobody
        /// has subscribed.
        /// </summary>
        public event System.Action ServerException = () => { };

        /// <summary>
        /// Resolves every service once from the container. The shop content manager is passed in
        /// separately because the shop scene is loaded from it, not from the slot's own content.
        /// </summary>
        public Game144ShopFeature(ServiceContainer container, IHierarchicContentManager shopContentManager)
            : base(container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotsApiService = container.GetService<ISlotsApiService>();
            _charController = container.GetService<IGame144Character>();
            _hudCoordinator = container.GetService<IHudCoordinator>();
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _gameOperation = container.GetService<GameOperation>();
            _slotSession = container.GetService<SlotSession>();
            _cheatNode = container.GetService<ICheatNodeProvider>().GetCheatNodes();
            _root = container.GetService<ISlotGame>().GameNode;
            _spinParams = container.GetService<ISpinParams>();
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // These handlers use _enterBtn, which InitShop assigns, so they depend on Initialize
            // having run before the HUD changes availability.
            _hudCoordinator.Available += OnHudAvailable;
            _hudCoordinator.Unavailable += OnHudUnavailable;
            _shopContentManager = shopContentManager;
            _crystalsAmount = 0;
            _gameTimer = new GameTimer(1000, 300);
            _gameTimer.Elapsed += GameTimerOnElapsed;
            // The tutorial node is looked up on the game node here, so it must exist before this
            // component is constructed; InitShop and OpenShop send events to its state machine.
            _tutorial = _root.FindById("tutorial");
            _activator = new ActionActivator(_root.Game);
            _newLevelctivator = new ActionActivator(_root.Game);
            _completedActivator = new ActionActivator(_root.Game);

            // Puts OpenShopAfterAutospin in front of the existing RegularSpins enter action. Each
            // entry into regular spins first checks for an open request deferred during autospin.
            // LazyAction builds the FuncIntervalAction only when the sequence runs.
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(OpenShopAfterAutospin, true)),
                _gameStateMachine.RegularSpins.EnterAction);
            // Accelerate entry drops any deferred open request and closes the tutorial if its
            // first active state is "show". The existing enter action falls back to an
            // EmptyIntervalAction when it is null, so SequenceAction always gets two actions.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(() =>
                {
                    _openShopAfterAutospin = false;
                    if (_tutorial.StateMachine != null && (_tutorial.StateMachine?.GetActiveStates()
                            ?.FirstOrDefault()?.Id == "show"))
                    {
                        _tutorial.StateMachine.SendEvent(new ParamEvent<string>("close"));
                    }
                }, true)),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction());
        }

        /// <summary>
        /// Drains _clickActions one request at a time. Because each SendToServer is awaited, a
        /// request's reply and its animations finish before the next request is sent.
        /// </summary>
        private async void GameTimerOnElapsed()
        {
            if (!(_clickActions != null && _clickActions.Count != 0) || _isRunning)
                return;
            _isRunning = true;
            do
            {
                // With C# precedence this reads (neither beginScatter nor scatter active) OR
                // beginFreeSpinsPopup active. Requests are sent only while a scatter state is
                // active and the free spins popup is not. For example, with "scatter" active and
                // no popup, the loop sends; once "beginFreeSpinsPopup" becomes active, the rest of
                // the queue is discarded.
                if (!_gameStateMachine.RootState.AnyActiveState("beginScatter") &&
                    !_gameStateMachine.RootState.AnyActiveState("scatter") ||
                    _gameStateMachine.RootState.AnyActiveState("beginFreeSpinsPopup"))
                {
                    _clickActions.Clear();
                    break;
                }

                var click = _clickActions.Dequeue();
                // SendToServer catches the network exceptions it lists and raises ServerException,
                // so one failed request does not stop the loop from reaching the rest of the
                // queue.
                await SendToServer(click.PageIndex, click.ButtonIndex, click.ActionId);
            } while (_clickActions.Any());

            // Restores only the three navigation buttons. Item and character buttons regain their
            // touch state through UpdatePageStatus.
            EnableAllButtons();
            _isRunning = false;
        }

        /// <summary>
        /// Loads the scene for the current aspect and finds the navigation buttons before InitShop
        /// runs, because InitShop and everything after it use these fields.
        /// </summary>
        public override void Initialize()
        {
            var shopNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_shopContentManager,
                "scene_mobile.scene");
            _shopNode = shopNode.FindById<Node>("shop");
            _backToGame = _shopNode.FindById<ButtonNode>("backtogame");
            _previousPage = _shopNode.FindById<ButtonNode>("back");
            _nextPage = _shopNode.FindById<ButtonNode>("next");
            // Paging between modules resets the "not enough money" tooltip so it does not stay on
            // the new page.
            _previousPage.Clicked += CloseToolTip;
            _nextPage.Clicked += CloseToolTip;

            // The whole loaded scene is attached, not only the "shop" child, and it is given
            // DrawOrder 1000 among the game node's children.
            _root.AddChild(shopNode);
            shopNode.DrawOrder = 1000;

            Log.Info("Start shop init.");
            // InitShop runs before base.Initialize, so the shop pages and button handlers are in
            // place when the base provider finishes initializing.
            InitShop();
            Log.Info("Complete shop init.");
            base.Initialize();
        }

        /// <summary>
        /// Locks navigation, each module's character button and every item button listed in
        /// _actualShopStatus. Item buttons are found by each button's Index, so only indexes the
        /// server reported are touched.
        /// </summary>
        private void DisableAllButtons()
        {
            _previousPage.IsTouchable = false;
            _nextPage.IsTouchable = false;
            _backToGame.IsTouchable = false;
            for (int pageIndex = 0; pageIndex < _actualShopStatus.Modules.Count; pageIndex++)
            {
                var worldButton =
                    _shopNode.FindById<ButtonNode>("Char_" + pageIndex + "_Button");
                worldButton.IsTouchable = false;
                foreach (var bt in _actualShopStatus.Modules[pageIndex].Buttons)
                {
                    _shopNode.FindById("Item_" + pageIndex + "_" + bt.Index).IsTouchable = false;
                }
            }
        }

        private void EnableAllButtons()
        {
            _previousPage.IsTouchable = true;
            _nextPage.IsTouchable = true;
            _backToGame.IsTouchable = true;
        }

        /// <summary>
        /// Sends the tooltip a "tooltip_" event built from the module level modulo 4, then resets
        /// each child node to "default". For a module at level 5 the event is "tooltip_1".
        /// </summary>
        private void CloseToolTip()
        {
            for (int pageIndex = 0; pageIndex < _actualShopStatus.Modules.Count; pageIndex++)
            {
                var tooltip =
                    _shopNode.FindById("not_enough_money");
                tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_" +
                                                                      (_actualShopStatus.Modules[pageIndex].Level % 4)));
                foreach (var node in tooltip.Children.Cast<BaseNode>())
                {
                    (node as Node).StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
        }

        /// <summary>
        /// A lower amount counts down and a higher amount jumps at once; an equal amount changes
        /// nothing. Going from 500 to 200, the text waits 300, then runs 500→200 over 600, rounding
        /// each frame with Math.Round.
        /// </summary>
        public void SetCrystalAmount(double newAmount)
        {
            if (newAmount < _crystalsAmount)
            {
                // Ends any count-down still running so two animations never write the counters at
                // the same time.
                _activator.End();
                var valueAction = new InterpolateIntervalAction<double>
                {
                    Duration = 600,
                    StartValue = _crystalsAmount,
                    EndValue = newAmount,
                    InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                };

                valueAction.ValueChange += value =>
                {
                    var crystals = Math.Round(value);
                    SetCrystalTextMachine(crystals);
                    SetCrystalText(crystals);
                };

                _activator.Action = new SequenceIntervalAction(new EmptyIntervalAction(300), valueAction,
                    new FuncIntervalAction(() => { _activator.Stop(); }, true));
                // The field is set to the target before the animation starts, so a call made
                // during the count-down compares against 200 in the example above, not the value
                // on screen.
                _crystalsAmount = newAmount;
                _activator.Start();
            }
            else if (newAmount > _crystalsAmount)
            {
                // An increase is written to both counters immediately, with no animation.
                _crystalsAmount = newAmount;
                SetCrystalTextMachine(newAmount);
                SetCrystalText(newAmount);
            }
        }

        /// <summary>
        /// Unlike SetCrystalAmount, this returns an action for the caller to run. Only an increase
        /// is animated, and then only the machine counter counts up.
        /// </summary>
        public AbstractAction SetMachineCrystalAmmount(double newAmount, int duration = 600)
        {
            if (newAmount > _crystalsAmount)
            {
                // The start value is captured and the field is updated while the action is still
                // being built. A second call made before this action runs already compares against
                // the new total.
                var crystalsAmount = _crystalsAmount;
                _crystalsAmount = newAmount;
                var valueAction = new InterpolateIntervalAction<double>
                {
                    Duration = duration,
                    StartValue = crystalsAmount,
                    EndValue = newAmount,
                    InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                };

                valueAction.ValueChange += value =>
                {
                    var crystals = Math.Round(value);
                    SetCrystalTextMachine(crystals);
                };
                // When the count finishes, both counters are set to the exact target, because the
                // per-frame values were rounded.
                valueAction.Done += () =>
                {
                    SetCrystalTextMachine(newAmount);
                    SetCrystalText(newAmount);
                };

                // The shop text jumps to the final value first, then the machine counter animates.
                // Going from 100 to 250 with duration 600, the shop shows 250 at once and
                // crystal_txt counts 100→250.
                return new SequenceAction(new FuncIntervalAction(() => { SetCrystalText(newAmount); }, true),
                    valueAction);
            }
            else if (newAmount == _crystalsAmount)
            {
                return new EmptyIntervalAction();
            }
            else
                return new FuncIntervalAction(() =>
                {
                    _crystalsAmount = newAmount;
                    SetCrystalTextMachine(newAmount);
                    SetCrystalText(newAmount);
                }, true);
        }

        /// <summary>
        /// Writes every "win_txt_1" text node in the shop scene with FormatLongCoins1K.
        /// </summary>
        public void SetCrystalText(double crystals)
        {
            var winText = _shopNode.FindAllById<BitmapTextNode>("win_txt_1");
            if (winText != null)
            {
                foreach (var costText in winText)
                    costText.Text = NumberFormatter.FormatLongCoins1K(crystals);
            }
        }

        /// <summary>
        /// Writes every "crystal_txt" node under the game node, which is the counter shown outside
        /// the shop.
        /// </summary>
        public void SetCrystalTextMachine(double crystals)
        {
            var winText = _root.FindAllById<BitmapTextNode>("crystal_txt");
            if (winText != null)
            {
                foreach (var costText in winText)
                    costText.Text = NumberFormatter.FormatLongCoins1K(crystals);
            }
        }

        public StaticModulesShopInfo GetActualShopStatus()
        {
            return _actualShopStatus;
        }

        /// <summary>
        /// During autospin the enter button stays touchable. That lets the player press it, and
        /// OpenShop then stops autospin and defers the open. This is also called directly from
        /// OnResponse and SendToServer.
        /// </summary>
        public void OnHudUnavailable()
        {
            if (!_spinParams.AutoSpin)
                _enterBtn.IsTouchable = false;
        }

        public void OnHudAvailable()
        {
            _enterBtn.IsTouchable = true;
        }

        /// <summary>
        /// Builds the shop from the session state. It loads two copies of each module's character,
        /// wires every item and character button, and draws the initial page state with isInit
        /// true.
        /// </summary>
        private void InitShop()
        {
            var modules = _container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo.Modules;

            _actualShopStatus = _container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo;
            _currentPage = _container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo.Selected;

            // The tutorial is shown only when the current response is neither free spins nor a
            // scatter.
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins && !_gameStateMachine.CurrentResponse.IsScatter)
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show"));
            _root.FindById<Node>("wizard").StateMachine
                .SendEvent(new ParamEvent<string>("pers_" + _currentPage));
            _lastWizard = _currentPage;
            var moduleIndex = 0;
            foreach (var module in modules)
            {
                // Characters are loaded at level 3 at most. A module at level 6 uses the level 3
                // character, while the level indicator in UpdatePageStatus uses level modulo 4.
                var level = module.Level > 3 ? 3 : module.Level;
                // One copy goes into the shop's persHolder_N and one into the machine's
                // character_N, so each later state change is sent to both.
                var newChar = _charController.LoadCharacter(moduleIndex,
                    level);
                var currentChar = _charController.LoadCharacter(moduleIndex,
                    level);
                _shopNode.FindById<Node>("persHolder_" + moduleIndex).AddChild(newChar);
                _root.FindById<Node>("character_" + moduleIndex).AddChild(currentChar);
                // Modules with status 0 start their character in the "idle_closed " state. The
                // trailing space is part of the event name used across this class.
                if (module.Status == 0)
                    newChar.FindById("pers_" + moduleIndex + "_" + level).StateMachine
                        .SendEvent(new ParamEvent<string>("idle_closed "));

                // A module whose buttons all have status 2 shows the "completed" state on its shop
                // page.
                if (module.Buttons.All(p => p.Status == 2))
                    _shopNode.FindById("shop_" + moduleIndex).FindById("character_completed").StateMachine
                        .SendEvent(new ParamEvent<string>("completed"));
                moduleIndex++;
            }

            for (int pageIndex = 0; pageIndex < modules.Count; pageIndex++)
            {
                // The loop indexes are copied into locals so each click handler captures its own
                // page and button values.
                int moduleCount = pageIndex;
                // Exactly 20 item buttons are wired per page, whatever the server reports. Each
                // Item_{page}_{button} node must exist in the scene.
                for (int buttonIndex = 0; buttonIndex < 20; buttonIndex++)
                {
                    var shopButton =
                        _shopNode.FindById<ButtonNode>("Item_" + pageIndex + "_" + buttonIndex);
                    int indexButtonCount = buttonIndex;
                    // An item press queues a request with actionId 1 for that page and button.
                    shopButton.Clicked += () => { AwaitOnSendToServer(moduleCount, indexButtonCount, 1); };
                }

                var worldButton =
                    _shopNode.FindById<ButtonNode>("Char_" + pageIndex + "_Button");
                // A character press queues actionId 0 with button 0, makes that page current,
                // clears the purchase marker so CloseShop keeps the chosen page, and closes the
                // shop.
                worldButton.Clicked += () =>
                {
                    AwaitOnSendToServer(moduleCount, 0, 0);
                    _currentPage = moduleCount;
                    _lastBoughtItem = -1;
                    CloseShop();
                };
            }

            _enterBtn = _root.FindById<ButtonNode>("shop_Button");
            _enterBtn.Clicked += OpenShop;
            _backToGame.Clicked += () => CloseShop(true);
            // Both counters are set directly from the session's crystal total before
            // UpdateShopStatus runs.
            SetCrystalText(_container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo.Crystals);
            SetCrystalTextMachine(_container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo.Crystals);
            // UpdateShopStatus also calls SetCrystalAmount with the same total. Because
            // _crystalsAmount already went up to it through that call or the lines above, no
            // count-down starts.
            UpdateShopStatus(_container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo, true);
        }

        public int GetCurrentPage()
        {
            return _currentPage;
        }

        /// <summary>
        /// Runs at each entry into regular spins. It opens the shop only when a deferred request
        /// exists and the new response carries neither free spins nor scatter info; otherwise the
        /// request is dropped.
        /// </summary>
        private void OpenShopAfterAutospin()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null &&
                _gameStateMachine.CurrentResponse.ScatterInfo == null && _openShopAfterAutospin)
                OpenShop();
            else
                _openShopAfterAutospin = false;
        }

        /// <summary>
        /// If autospin is on, this only records the request and turns autospin off; the
        /// RegularSpins enter hook opens the shop later.
        /// </summary>
        private void OpenShop()
        {
            if (_spinParams.AutoSpin)
            {
                _openShopAfterAutospin = true;
                _spinParams.AutoSpin = false;
            }
            else
            {
                _lastBoughtItem = -1;
                // The HUD and cheat nodes stay off while the shop is open. OnShopHidden switches
                // them back on.
                _hudCoordinator.Disable();

                foreach (var cheatNode in _cheatNode)
                {
                    cheatNode.DeactivateCheat();
                }

                // Cancels a completion sequence from an earlier open before this one may start a
                // new one.
                _completedActivator.End();
                _shopNode.FindById<Node>("page").StateMachine
                    .SendEvent(new ParamEvent<string>("page_" + _currentPage));

                // NextModules is checked whenever the last reply had any, because it holds the
                // module state after a level-up; otherwise Modules is used. The sequence starts
                // only when every button on the current page has status 2.
                if (_actualShopStatus.NextModules.Count() == 0
                        ? _actualShopStatus.Modules[_currentPage].Buttons.All(p => p.Status == 2)
                        : _actualShopStatus.NextModules[_currentPage].Buttons.All(p => p.Status == 2))
                    {
                        // Locks navigation, shows the "completed" state, waits 1500, then moves to
                        // the first module that still has a button without status 2, and unlocks
                        // navigation.
                        _completedActivator.Action = new SequenceAction(new FuncIntervalAction(() =>
                            {
                                _previousPage.IsTouchable = false;
                                _nextPage.IsTouchable = false;
                                _backToGame.IsTouchable = false;
                                _shopNode.FindById("shop_" + _currentPage).FindById("character_completed")
                                    .StateMachine
                                    .SendEvent(new ParamEvent<string>("completed"));
                            }, true),
                            new EmptyIntervalAction(1500),
                            new FuncIntervalAction(() =>
                            {
                                // If every module is complete, FirstOrDefault returns null,
                                // IndexOf returns -1 and the event sent is "page_-1".
                                _shopNode.FindById<Node>("page").StateMachine
                                    .SendEvent(new ParamEvent<string>("page_" +
                                              _actualShopStatus.Modules.IndexOf(_actualShopStatus.Modules
                                                  .FirstOrDefault(m => m.Buttons.Any(p => p.Status != 2)))));
                                _previousPage.IsTouchable = true;
                                _nextPage.IsTouchable = true;
                                _backToGame.IsTouchable = true;
                            }, true));
                        _completedActivator.Start();
                    }

                _shopNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
                // Clearing the deferred flag here means a shop opened from the RegularSpins hook
                // is not opened again on the next spin.
                _openShopAfterAutospin = false;
                if (_tutorial.StateMachine != null && (_tutorial.StateMachine?.GetActiveStates()
                        ?.FirstOrDefault()?.Id == "show"))
                {
                    _tutorial.StateMachine.SendEvent(new ParamEvent<string>("close"));
                }
            }
        }

        /// <summary>
        /// Pending requests are dropped and the crystal count-down is ended, so nothing queued
        /// before closing is sent afterwards.
        /// </summary>
        private void CloseShop(bool byCloseButton = false)
        {
            _clickActions?.Clear();
            _activator.End();
            CloseToolTip();
            // After a purchase the shop reopens on the page bought from, and the wizard turns to
            // that page.
            if (_lastBoughtItem != -1)
            {
                _currentPage = _lastBoughtItem;
            }

            // The wizard event names both pages. Moving from page 0 to page 2 sends "pers_0_2",
            // after which _lastWizard becomes 2.
            if (_root.FindById<Node>("wizard") != null)
                _root.FindById<Node>("wizard").StateMachine
                    .SendEvent(new ParamEvent<string>("pers_" + _lastWizard + "_" + _currentPage));
            _lastWizard = _currentPage;

            // The handler is attached before "default" is sent, so the exit of the "hide" state is
            // caught; OnShopHidden removes it again, so it runs once per close.
            _shopNode.StateMachine.FindStateById("hide")
                .Exited += OnShopHidden;
            _shopNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// The HUD is re-enabled when the current response is not free spins, or is free spins
        /// whose event is "finished". During started free spins it stays disabled.
        /// </summary>
        private void OnShopHidden()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "finished")
                _hudCoordinator.Enable();
            foreach (var cheatNode in _cheatNode)
            {
                cheatNode.ActivateCheat();
            }

            _shopNode.StateMachine.FindStateById("hide").Exited -= OnShopHidden;
        }

        /// <summary>
        /// Page redraws are skipped when any act result is named "FreeGame". An empty result list
        /// passes the All check, so the pages are redrawn.
        /// </summary>
        private void UpdateShopStatus(StaticModulesShopInfo staticGamesInfo, bool isInit)
        {
            if (staticGamesInfo.ActResult.All(v => v.Name != "FreeGame"))
                UpdatePageStatus(staticGamesInfo.Modules, staticGamesInfo.Crystals, isInit);
            return;
        }

        /// <summary>
        /// Redraws every page from the given modules. A null list changes nothing, not even the
        /// crystal counters.
        /// </summary>
        public void UpdatePageStatus(List<TStaticModule> staticGamesInfoModules, long crystals, bool isInit)
        {
            if (staticGamesInfoModules != null)
            {
                SetCrystalAmount(crystals);
                for (int pageIndex = 0; pageIndex < staticGamesInfoModules.Count; pageIndex++)
                {
                    // Character nodes are named with the level capped at 3, matching InitShop and
                    // the level-up swap.
                    var level = staticGamesInfoModules[pageIndex].Level > 3
                        ? 3
                        : staticGamesInfoModules[pageIndex].Level;

                    // A missing persHolder_N stops the whole redraw, so pages after that index
                    // keep their old state.
                    if (_shopNode.FindById<Node>("persHolder_" + pageIndex) == null) return;
                    var newChar = _shopNode.FindById<Node>("persHolder_" + pageIndex)
                        .FindById<Node>("pers_" + pageIndex + "_" + level);
                    var newCharOnholder = _root.FindById<Node>("character_" + pageIndex)
                        .FindById<Node>("pers_" + pageIndex + "_" + level);
                    // Modules with status 0 close both character copies and lock the character
                    // button. The "idle_closed " event is sent only to a copy whose "win" state
                    // status is nonzero.
                    if (staticGamesInfoModules[pageIndex].Status == 0)
                    {
                        if (newChar.StateMachine.FindStateById("win").Status != 0)
                            newChar.StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));

                        if (newCharOnholder.StateMachine.FindStateById("win").Status != 0)
                            newCharOnholder.StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));

                        var worldButton =
                            _shopNode.FindById<ButtonNode>("Char_" + pageIndex + "_Button");
                        worldButton.IsTouchable = false;
                    }
                    else
                    {
                        // An unlocked module leaves "idle_closed " only when that state exists and
                        // is currently entered, and its character button becomes touchable.
                        if (newChar.StateMachine.FindStateById("idle_closed ") != null &&
                            newChar.StateMachine.FindStateById("idle_closed ").Status == StateStatus.Entered)
                            newChar.StateMachine.SendEvent(new ParamEvent<string>("idle"));
                        if (newCharOnholder.StateMachine.FindStateById("idle_closed ") != null &&
                            newCharOnholder.StateMachine.FindStateById("idle_closed ").Status == StateStatus.Entered)
                            newCharOnholder.StateMachine.SendEvent(new ParamEvent<string>("idle"));

                        var worldButton =
                            _shopNode.FindById<ButtonNode>("Char_" + pageIndex + "_Button");
                        worldButton.IsTouchable = true;
                        // Levels above 3 wrap with modulo 4. Level 5 gives "level_0_1", level 4
                        // gives "level_0_0", and level 3 stays "level_0_3".
                        var id = staticGamesInfoModules[pageIndex].Level > 3
                            ? staticGamesInfoModules[pageIndex].Level % 4
                            : staticGamesInfoModules[pageIndex].Level;
                        _shopNode.FindById("level" + pageIndex).StateMachine.SendEvent(new ParamEvent<string>("level_0_" + id));
                    }

                    // The scatter count text on each page shows the module's "FreeGame" attribute.
                    var shopScatterNode = _shopNode.FindById("shop_" + pageIndex).FindById("win_scatter");
                    var scatterCounts = shopScatterNode.FindAllById<BitmapTextNode>("win_shop_scatter");
                    if (scatterCounts != null)
                    {
                        foreach (var scatterCount in scatterCounts)
                            scatterCount.Text = staticGamesInfoModules[pageIndex].Attributes["FreeGame"].ToString();
                    }

                    // A "FreeGameType" attribute within 0.1 of 1 selects "super". A missing
                    // attribute or a value such as 0 selects "spins".
                    var fsTypeName =
                        staticGamesInfoModules[pageIndex].Attributes.ContainsKey("FreeGameType") &&
                        Math.Abs(staticGamesInfoModules[pageIndex].Attributes["FreeGameType"] - 1d) < 0.1
                            ? "super"
                            : "spins";

                    shopScatterNode.StateMachine.SendEvent(new ParamEvent<string>(fsTypeName));

                    // The completed banner is hidden whenever any button on the page lacks status
                    // 2.
                    if (staticGamesInfoModules[pageIndex].Buttons.Any(p => p.Status != 2))
                        _shopNode.FindById("shop_" + pageIndex).FindById("character_completed").StateMachine
                            .SendEvent(new ParamEvent<string>("hide_completed"));

                    // The page's visual set follows level modulo 4, so level 6 sends "shop_2".
                    _shopNode.FindById("shop_" + pageIndex).StateMachine.SendEvent(
                        new ParamEvent<string>("shop_" + (staticGamesInfoModules[pageIndex].Level % 4)));
                    var isWin = false;
                    foreach (var button in staticGamesInfoModules[pageIndex].Buttons)
                    {
                        var shopButton =
                            _shopNode.FindById("Item_" + pageIndex + "_" + button.Index);

                        // Item buttons are touchable only on modules with nonzero status. Status 2
                        // below turns them off again.
                        shopButton.IsTouchable = staticGamesInfoModules[pageIndex].Status != 0;
                        switch (button.Status)
                        {
                            // Status 0 shows "dis", status 1 shows "up" with the cost, and status
                            // 2 plays a win state chosen by Type. Types other than 0, 1, 6 and 7
                            // get no win event, but their text is still set.
                            case 0:
                                shopButton.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                                break;
                            case 1:
                                shopButton.StateMachine.SendEvent(new ParamEvent<string>("up"));
                                var costTexts = shopButton.FindAllById<BitmapTextNode>("win_txt");
                                foreach (var costText in costTexts.Where(costText => costText != null))
                                {
                                    costText.Text = NumberFormatter.Format(button.Cost, 2);
                                }

                                break;
                            case 2:
                                if (button.Type == 0)
                                {
                                    // isInit picks the "_static" variant of each win state for the
                                    // first draw. Later redraws use the plain variant.
                                    shopButton.StateMachine.SendEvent(new ParamEvent<string>(
                                            isInit ? "win_coins_static" : "win_coins"));
                                    isWin = true;
                                }

                                if (button.Type == 1)
                                {
                                    shopButton.StateMachine.SendEvent(new ParamEvent<string>(
                                        isInit ? "win_Fs_static" : "win_Fs"));
                                    isWin = true;
                                }

                                if (button.Type == 6)
                                {
                                    shopButton.StateMachine.SendEvent(new ParamEvent<string>(
                                        isInit ? "win_bonus_static" : "win_bonus"));
                                    isWin = true;
                                }

                                // Type 7 adds the button's Value to the state name, for example
                                // "win_jackpot_2" or "win_jackpot_static_2".
                                if (button.Type == 7)
                                {
                                    shopButton.StateMachine.SendEvent(new ParamEvent<string>(
                                        isInit
                                            ? "win_jackpot_static_" + button.Value
                                            : "win_jackpot_" + button.Value));
                                    isWin = true;
                                }

                                var winTexts = shopButton.FindAllById<BitmapTextNode>("win_coins");
                                foreach (var winText in winTexts)
                                {
                                    // The value is shortened with FormatValueShortDown to 3
                                    // digits, and every ".0" in the result is removed.
                                    if (winText != null)
                                        winText.Text =
                                            NumberFormatter.FormatValueShortDown(button.Value, 3).Replace(".0", "");
                                }

                                shopButton.IsTouchable = false;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drops a press when an identical page, button and action is already waiting in the queue.
        /// A request already taken off the queue is not compared.
        /// </summary>
        private void AwaitOnSendToServer(int pageIndex, int buttonIndex, int actionId)
        {
            if (_clickActions.Any(arg => arg != null && arg.PageIndex == pageIndex && arg.ButtonIndex == buttonIndex && arg.ActionId == actionId))
                return;
            _clickActions.Enqueue(new Game144ClickAction(pageIndex, buttonIndex, actionId));
            // Fire wakes the timer callback, which returns at once if a drain is already running
            // and picks up the new entry in that loop.
            _gameTimer.Fire();
        }

        /// <summary>
        /// Plays the reply and returns a task that finishes when its animation sequence ends. Only
        /// results not named NewLevel, ChangeMain, NotEnoughCrystals or ModuleNotAvail are looped;
        /// a reply with no such result finishes with false.
        /// </summary>
        private async Task<bool> OnResponse(StaticModulesShopInfo staticGamesInfo, int pageIndex, int buttonIndex)
        {
            // The pressed button node is looked up even for character presses, where buttonIndex
            // is 0.
            var shopButton =
                _shopNode.FindById("Item_" + pageIndex + "_" + buttonIndex);
            // Results handled by the dedicated checks after the loop are left out here, so each
            // remaining result plays once through the branches below.
            List<TStaticResult> winTypes = staticGamesInfo.ActResult
                .Where(v => v.Name != "NewLevel" && v.Name != "ChangeMain" && v.Name != "NotEnoughCrystals" && v.Name != "ModuleNotAvail").ToList();
            // Every branch finishes this with TrySetResult, so when several branches apply the
            // first result wins and the later calls are ignored.
            var responseProcessingCompleted = new TaskCompletionSource<bool>();
            foreach (var winType in winTypes)
            {
                if (winType != null)
                {
                    // A free spin win closes the queue to further requests and plays the level-up
                    // or completion sequence before starting free spins. The task finishes only
                    // when the sequence ends.
                    if (winType.Name == "FreeSpin")
                    {
                        OnHudUnavailable();
                        SetCrystalAmount(staticGamesInfo.Crystals);
                        _clickActions.Clear();
                        int duration = 0;
                        var actions = new List<AbstractAction>();

                        _newLevelctivator.End();
                        // The level-up animation runs only when a NewLevel result is present and
                        // the next level is 3 or less, the highest character model loaded.
                        if (staticGamesInfo.ActResult.Any(v => v.Name == "NewLevel") &&
                            staticGamesInfo.NextModules[pageIndex].Level <= 3)
                        {
                            DisableAllButtons();
                            var newCharScene = _charController.LoadCharacter(pageIndex,
                                staticGamesInfo.NextModules[pageIndex].Level);
                            var newCharSceneMachine = _charController.LoadCharacter(pageIndex,
                                staticGamesInfo.NextModules[pageIndex].Level);
                            var currentCharScene = _shopNode.FindById<Node>("persHolder_" + pageIndex)
                                .FindById<Node>("pers_" + pageIndex + "_" + staticGamesInfo.Modules[pageIndex].Level);
                            var currentCharSceneMachine = _root.FindById<Node>("character_" + pageIndex)
                                .FindById<Node>("pers_" + pageIndex + "_" + staticGamesInfo.Modules[pageIndex].Level);
                            // The new characters get a draw order one above the ones they replace,
                            // so they sit on top during the swap.
                            newCharScene.DrawOrder = currentCharScene.DrawOrder + 1;
                            newCharSceneMachine.DrawOrder = currentCharSceneMachine.DrawOrder + 1;

                            // The first action blocks until the "listener" node next to the
                            // current character reports an event. OnEventProcessed unsubscribes
                            // itself before completing the task, so it fires once.
                            var waitEventTaskSource = new TaskCompletionSource<object>();
                            var listenerNode = currentCharScene.Parent.FindById("listener");
                            _listener = new NodeListenerWrapper(listenerNode);
                            _listener.EventProcessed += OnEventProcessed;

                            actions.Add(new AwaitableAction(waitEventTaskSource.Task));
                            actions.Add(new SequenceAction(new FuncIntervalAction(() =>
                                {
                                    currentCharScene.StateMachine.SendEvent(new ParamEvent<string>("level_up"));
                                    currentCharSceneMachine.StateMachine.SendEvent(new ParamEvent<string>("level_up"));
                                }, true),
                                new EmptyIntervalAction(((currentCharScene.StateMachine.FindStateById("level_up")
                                    .EnterAction as AbstractIntervalAction))
                                    .Duration), new FuncIntervalAction(() =>
                                {
                                    _shopNode.FindById("level" + pageIndex).StateMachine
                                        .SendEvent(new ParamEvent<string>("level_0_" +
                                                                          staticGamesInfo
                                                                              .NextModules[pageIndex].Level));
                                    if (_shopNode.FindById<Node>("persHolder_" + pageIndex) != null)
                                    {
                                        // The new characters are added before the old containers,
                                        // the parents of the old characters, are removed and
                                        // deinitialized.
                                        _shopNode.FindById<Node>("persHolder_" + pageIndex)
                                            .AddChild(newCharScene);
                                        _root.FindById<Node>("character_" + pageIndex)
                                            .AddChild(newCharSceneMachine);
                                        _shopNode.FindById<Node>("persHolder_" + pageIndex)
                                            .RemoveChild(currentCharScene.Parent);
                                        _root.FindById<Node>("character_" + pageIndex)
                                            .RemoveChild(currentCharSceneMachine.Parent);
                                        currentCharScene.Deinitialize();
                                        currentCharSceneMachine.Deinitialize();
                                    }
                                }, true),
                                new FuncIntervalAction(() =>
                                {
                                    // SpecialSymbolGroups on the current response is cleared after
                                    // the swap, while the free spin info has not yet been written.
                                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Clear();
                                }, true), new EmptyIntervalAction(1000)));
                            void OnEventProcessed(string obj)
                            {
                                _listener.EventProcessed -= OnEventProcessed;
                                waitEventTaskSource.SetResult(null);
                            }

                            // Only modules 1 and 2 are checked for unlocking. A module whose
                            // status goes from 0 to nonzero between Modules and NextModules gets a
                            // page switch and "switch" animation.
                            for (int module = 1; module < 3; module++)
                            {
                                if (staticGamesInfo.Modules[module].Status == 0 &&
                                    staticGamesInfo.NextModules[module].Status != 0)
                                {
                                    // The loop index is copied so each queued closure keeps its
                                    // own module.
                                    var mod = module;
                                    var charScene = _shopNode.FindById<Node>("persHolder_" + mod)
                                        .FindById<Node>("pers_" + mod + "_" + 0);
                                    var charSceneMachine = _root.FindById<Node>("character_" + mod)
                                        .FindById<Node>("pers_" + mod + "_" + 0);
                                    actions.Add(
                                        new SequenceAction(new FuncIntervalAction(() =>
                                            {
                                                _shopNode.FindById<Node>("page").StateMachine
                                                    .SendEvent(new ParamEvent<string>("page_" + mod));
                                            }, true),
                                            new EmptyIntervalAction((_shopNode.FindById<Node>("page").StateMachine
                                                .FindStateById("page_" + mod)
                                                .EnterAction as AbstractIntervalAction).Duration),
                                            new FuncIntervalAction(() =>
                                            {
                                                charScene.StateMachine.SendEvent(new ParamEvent<string>("switch"));
                                                charSceneMachine.StateMachine.SendEvent(new ParamEvent<string>("switch"));
                                            }, true),
                                            new EmptyIntervalAction((charScene.StateMachine.FindStateById("switch")
                                                .EnterAction as AbstractIntervalAction).Duration),
                                            new FuncIntervalAction(() =>
                                                {
                                                    charScene.StateMachine.SendEvent(new ParamEvent<string>("idle"));
                                                    charSceneMachine.StateMachine.SendEvent(new ParamEvent<string>("idle"));
                                                    // The newly unlocked page is drawn at "level_0_0"
                                                    // with its character button locked, and its buttons
                                                    // are drawn from NextModules.
                                                    var worldButton =
                                                        _shopNode.FindById<ButtonNode>("Char_" + mod + "_Button");
                                                    worldButton.IsTouchable = false;
                                                    _shopNode.FindById("level" + mod).StateMachine
                                                        .SendEvent(new ParamEvent<string>("level_0_0"));

                                                    var shopScatterNode = _shopNode.FindById("shop_" + mod)
                                                        .FindAllById<BitmapTextNode>("win_shop_scatter");
                                                    if (shopScatterNode != null)
                                                    {
                                                        foreach (var scatterCount in shopScatterNode)
                                                            scatterCount.Text = staticGamesInfo.NextModules[mod]
                                                                .Attributes["FreeGame"]
                                                                .ToString();
                                                    }

                                                    foreach (var button in staticGamesInfo.NextModules[mod].Buttons)
                                                    {
                                                        var bgButton =
                                                            _shopNode.FindById("Item_" + mod + "_" + button.Index);
                                                        switch (button.Status)
                                                        {
                                                            case 0:
                                                                bgButton.StateMachine.SendEvent(
                                                                    new ParamEvent<string>("dis"));
                                                                break;
                                                            case 1:
                                                                bgButton.StateMachine.SendEvent(
                                                                    new ParamEvent<string>("up"));
                                                                // Unlike UpdatePageStatus, status 1 buttons stay
                                                                // untouchable here. Win values use
                                                                // FormatLongCoins1K.
                                                                bgButton.IsTouchable = false;
                                                                var costTexts =
                                                                    bgButton.FindAllById<BitmapTextNode>("win_txt");
                                                                foreach (var costText in costTexts)
                                                                {
                                                                    if (costText != null)
                                                                        costText.Text =
                                                                            NumberFormatter.Format(button.Cost, 2);
                                                                }

                                                                break;
                                                            case 2:
                                                                if (button.Type == 0)
                                                                    bgButton.StateMachine.SendEvent(
                                                                        new ParamEvent<string>("win_coins"));
                                                                if (button.Type == 1)
                                                                    bgButton.StateMachine.SendEvent(
                                                                        new ParamEvent<string>("win_Fs"));
                                                                if (button.Type == 6)
                                                                    bgButton.StateMachine.SendEvent(
                                                                        new ParamEvent<string>("win_bonus"));
                                                                if (button.Type == 7)
                                                                    bgButton.StateMachine.SendEvent(
                                                                        new ParamEvent<string>("win_jackpot_" +
                                                                                               button.Value));
                                                                var winTexts =
                                                                    bgButton.FindAllById<BitmapTextNode>("win_coins");
                                                                foreach (var winText in winTexts)
                                                                {
                                                                    if (winText != null)
                                                                        winText.Text = NumberFormatter
                                                                            .FormatLongCoins1K(button.Value);
                                                                }

                                                                bgButton.IsTouchable = false;
                                                                break;
                                                        }
                                                    }
                                                }, true),
                                            new EmptyIntervalAction(1000)));
                                }
                            }

                            // The completion shine for the bought page follows the unlock
                            // animations.
                            actions.Add(CompletionAnimation(staticGamesInfo, pageIndex));
                        }
                        else
                        {
                            // Without a level-up animation, a fully bought page at a level whose
                            // modulo 4 is 3 (for example 3 or 7) shows "completed". Its level
                            // indicator then moves to NextModules' level modulo 4.
                            if (staticGamesInfo.Modules[pageIndex].Buttons.All(b => b.Status == 2) &&
                                staticGamesInfo.Modules[pageIndex].Level % 4 == 3 &&
                                staticGamesInfo.Modules[pageIndex].Level != 0)
                            {
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    _shopNode.FindById("shop_" + pageIndex).FindById("character_completed")
                                        .StateMachine
                                        .SendEvent(new ParamEvent<string>("completed"));
                                }, true));
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    var id = staticGamesInfo.NextModules[pageIndex].Level % 4;
                                    _shopNode.FindById("level" + pageIndex).StateMachine
                                        .SendEvent(new ParamEvent<string>("level_0_" + id));
                                }, true));
                            }

                            actions.Add(CompletionAnimation(staticGamesInfo, pageIndex));
                            actions.Add(new EmptyIntervalAction(2000));
                        }

                        // Closing comes first; OnHudUnavailable keeps the HUD off after CloseShop,
                        // and free spins are injected 1000 later.
                        actions.Add(new SequenceAction(new FuncIntervalAction(() =>
                            {
                                EnableAllButtons();
                                CloseShop(false);
                                OnHudUnavailable();
                            }, true), new EmptyIntervalAction(1000),
                            new FuncIntervalAction(() =>
                            {
                                // The name prefix is "super_" when the FreeSpin result's DValue is
                                // 1. Page 2 with DValue 1 gives "mapfg_super_2". Pages outside 0–3
                                // add no free spins.
                                var fsPrefix = "";
                                if (staticGamesInfo.ActResult.Where(v => v.Name == "FreeSpin").FirstOrDefault().DValue == 1d)
                                    fsPrefix = "super_";
                                if (pageIndex >= 0 && pageIndex <= 3)
                                    AddFreeSpinInfo("mapfg_" + fsPrefix + pageIndex, winType.Value, winType.Bet);

                                // Without NewLevel the pages are redrawn. With NewLevel the reply
                                // is only stored, because the level-up sequence already redrew the
                                // affected pages.
                                if (staticGamesInfo.ActResult.All(v => v.Name != "NewLevel"))
                                    UpdatePageStatus(staticGamesInfo.Modules, staticGamesInfo.Crystals, false);
                                else _actualShopStatus = staticGamesInfo;
                            }, true)));
                        // The completion action is appended after all other actions, so the
                        // awaiting SendToServer resumes only when the whole animation has played.
                        _newLevelctivator.Action = new SequenceAction(new SequenceAction(actions),
                            new FuncIntervalAction(() => { responseProcessingCompleted.TrySetResult(false); }, true));
                        _newLevelctivator.Start();
                    }
                    else if (winType.Name == "Bonus")
                    {
                        OnHudUnavailable();
                        DisableAllButtons();
                        SetCrystalAmount(staticGamesInfo.Crystals);
                        var actions = new List<AbstractAction>();
                        _newLevelctivator.End();
                        if (winTypes.All(v => v.Name != "Bet"))
                        {
                            shopButton.StateMachine.SendEvent(new ParamEvent<string>("win_bonus"));
                        }

                        actions.Add(new EmptyIntervalAction(2000));

                        // After a 2000 pause the shop closes and SpecialSymbolGroups is cleared.
                        // After another 1000 the pick bonus is injected and the pages are redrawn,
                        // or the reply is stored when a NewLevel result is present.
                        actions.Add(new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                {
                                    EnableAllButtons();
                                    CloseShop();
                                    OnHudUnavailable();
                                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Clear();
                                }
                            }, true),
                            new EmptyIntervalAction(1000),
                            new FuncIntervalAction(() =>
                            {
                                {
                                    AddFBonusInfo(staticGamesInfo);
                                    if (staticGamesInfo.ActResult.All(v => v.Name != "NewLevel"))
                                        UpdatePageStatus(staticGamesInfo.Modules, staticGamesInfo.Crystals, false);
                                    else _actualShopStatus = staticGamesInfo;
                                }
                            }, true)));
                        _newLevelctivator.Action = new SequenceAction(new SequenceAction(actions),
                            new FuncIntervalAction(() => { responseProcessingCompleted.TrySetResult(false); }, true));
                        _newLevelctivator.Start();
                    }
                    else
                    {
                        // Any other result writes its Value into the pressed button's "win_coins"
                        // texts, redraws the pages and waits 1500 before finishing with true.
                        var winTexts = shopButton.FindAllById<BitmapTextNode>("win_coins");
                        foreach (var winText in winTexts)
                        {
                            if (winText != null)
                                winText.Text = winType.Value.ToString();
                        }
                        UpdatePageStatus(staticGamesInfo.Modules, staticGamesInfo.Crystals, false);
                        // This await is inside the loop, so several such results play one after
                        // another.
                        await GameTimer.Wait(1500, CancellationToken.None);

                        responseProcessingCompleted.TrySetResult(true);
                    }
                }
            }

            // A NotEnoughCrystals result shows the tooltip for the current page. Module levels
            // come from NextModules when the stored state holds a NewLevel result.
            var handleMoney = staticGamesInfo.ActResult.Where(v => v.Name == "NotEnoughCrystals").ToList().FirstOrDefault();

            if (handleMoney != null)
            {
                var modules = _actualShopStatus.Modules;
                if (_actualShopStatus.ActResult.Any(v => v.Name == "NewLevel")) modules = _actualShopStatus.NextModules;
                var tooltip =
                    _shopNode.FindById("not_enough_money");
                tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_" +
                                                                      (modules[pageIndex].Level % 4)));
                // Each tooltip child is reset to "default" first, then pointed at the pressed
                // item, for example "Item_4" for button 4.
                foreach (var node in tooltip.Children.Cast<BaseNode>())
                {
                    (node as Node).StateMachine.SendEvent(new ParamEvent<string>("default"));
                    (node as Node).StateMachine.SendEvent(new ParamEvent<string>("Item_" + buttonIndex));
                }

                UpdatePageStatus(modules, staticGamesInfo.Crystals, false);
                responseProcessingCompleted.TrySetResult(false);
            }

            // A ChangeMain result only redraws the pages with the new crystal total, again using
            // NextModules after a stored level-up.
            var handleChangeMain = staticGamesInfo.ActResult.Where(v => v.Name == "ChangeMain").ToList().FirstOrDefault();

            if (handleChangeMain != null)
            {
                var modules = _actualShopStatus.Modules;
                if (_actualShopStatus.ActResult.Any(v => v.Name == "NewLevel")) modules = _actualShopStatus.NextModules;

                UpdatePageStatus(modules, staticGamesInfo.Crystals, false);
                responseProcessingCompleted.TrySetResult(false);
            }

            // A reply with only filtered-out results, or none at all, completes here so the caller
            // does not wait forever.
            if (winTypes.Count == 0)
                responseProcessingCompleted.TrySetResult(false);

            return await responseProcessingCompleted.Task;
        }

        /// <summary>
        /// When every button on the page has status 2, each one is sent "shine" in turn, followed
        /// by a 2000 pause; otherwise an empty action is returned.
        /// </summary>
        protected AbstractAction CompletionAnimation(StaticModulesShopInfo staticGamesInfo, int pageIndex)
        {
            var actions = new List<AbstractAction>();
            if (staticGamesInfo.Modules[pageIndex].Buttons.All(b => b.Status == 2))
            {
                foreach (var button in staticGamesInfo.Modules[pageIndex].Buttons)
                {
                    // The foreach variable is scoped per iteration in C#, so each lambda targets
                    // its own button index.
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _shopNode.FindById("Item_" + pageIndex + "_" + button.Index).StateMachine
                            .SendEvent(new ParamEvent<string>("shine"));
                    }, true));
                }

                actions.Add(new EmptyIntervalAction(2000));
            }

            return actions.Count == 0 ? new EmptyIntervalAction() : new SequenceAction(actions);
        }

        /// <summary>
        /// Replaces the current response's free spin info with a single "started" group sourced
        /// from "STATIC_MODULE" and averaged bet calculation, then resumes the state machine. The
        /// response must be updated before Resume is called.
        /// </summary>
        protected virtual void AddFreeSpinInfo(string fsName, int fsCount, double bet)
        {
            FreeSpinsInfo lastInfo = null;
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                lastInfo = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
            }

            _gameStateMachine.CurrentResponse.FreeSpinsInfo =
                new FreeSpinsInfo()
                {
                    CurrentFreeSpinsGroup = new FreeSpinsGroup
                    {
                        Name = fsName,
                        Count = fsCount,
                        Bet = bet,
                        BetCalculation = "AVERAGE"
                    },
                    Event = "started",
                    Name = fsName,
                    InitialFrom = "STATIC_MODULE"
                };
            // When the response already carried free spin info, the new group's used count is
            // reset to 0 and the total is set to the new count; otherwise TotalFreeSpins is left
            // unset.
            if (lastInfo != null)
            {
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = 0;
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = fsCount;
            }

            _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded = fsCount;
            _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups =
                new List<FreeSpinsGroup> { _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup };
            // The free spins mode is switched by group name only when the provider is registered
            // and the name is not empty.
            var fsModeProvider = _container.GetService<IFreeSpinsModeProvider>();
            if (fsModeProvider != null && !string.IsNullOrEmpty(fsName))
            {
                fsModeProvider.SetMode(fsName);
            }

            _gameStateMachine.Resume();
        }

        /// <summary>
        /// Injects a one-attempt "pickBonus" with the session's current bet and lines as the
        /// response's scatter info. It clears rebuy and free spin info, so the resumed state
        /// machine sees only the bonus.
        /// </summary>
        protected virtual void AddFBonusInfo(StaticModulesShopInfo gamesInfo)
        {
            _gameStateMachine.CurrentResponse.ScatterInfo = new BonusResponse
            {
                BonusFinished = false,
                BonusStarted = false,
                BonusType = "pickBonus",
                type = "pickBonus",
                ConfiguredBets = _gameStateMachine.CurrentResponse.ConfiguredBets,

                currentRound = new BonusRound
                {
                    roundNumber = 0,
                    roundType = "FSP",
                    attemps = 1,
                    attempsUsed = 0,
                },
                result = new BonusResult
                {
                    bet = _slotSession.CurrentBet.Bet,
                    multiplier = 1,
                    lines = _slotSession.CurrentLine,
                },
            };
            _gameStateMachine.CurrentResponse.FreeSpinReBuyInfo = null;
            _gameStateMachine.CurrentResponse.FreeSpinsInfo = null;
            _gameStateMachine.Resume();
        }

        /// <summary>
        /// Locks the shop and HUD for the whole round trip. The finally block unlocks navigation
        /// even when the request fails.
        /// </summary>
        private async Task SendToServer(int pageIndex, int buttonIndex, int actionId)
        {
            try
            {
                DisableAllButtons();
                OnHudUnavailable();
                var staticGamesInfo = await Send(pageIndex, buttonIndex, actionId);
                // Only a purchase (actionId 1) that returned modules replaces the stored state and
                // marks the page for CloseShop. A character press leaves _actualShopStatus
                // unchanged.
                if (actionId == 1 && staticGamesInfo.Modules != null && staticGamesInfo.Modules.Count > 0)
                {
                    _actualShopStatus = staticGamesInfo;
                    _lastBoughtItem = pageIndex;
                }

                // Balance updates resume only after OnResponse finishes, which for free spins and
                // bonuses is after their animation sequence.
                var shouldHaveBalanceUpdateDelay = await OnResponse(staticGamesInfo, pageIndex, buttonIndex);
                _balanceUpdater.ResumeUpdate(true);
            }
            catch (NoInternetException)
            {
                ServerException();
            }
            catch (RestartInitiatedException)
            {
                ServerException();
            }
            catch (Solrivex.Network.Api.ServerException)
            {
                ServerException();
            }
            catch (ParseException)
            {
                ServerException();
            }
            catch (NotActiveSessionException)
            {
                ServerException();
            }
            catch (InvalidSequenceNumberException)
            {
                ServerException();
            }
            finally
            {
                EnableAllButtons();
            }
        }

        /// <summary>
        /// Sends a PickStatic request for the given module, pick index and action, and converts the
        /// nullable API reply into a StaticModulesShopInfo.
        /// </summary>
        public async Task<StaticModulesShopInfo> Send(int pageIndex, int buttonIndex, int actionid)
        {
            var machineId = _container.GetService<SlotSession>().GameId;

            var buyRequest = new TStaticActionParams
            {
                MachineId = int.Parse(machineId),
                ModuleIndex = pageIndex,
                ActionId = actionid,
                PickIndex = buttonIndex
            };
            var result = await _slotsApiService.PickStatic(buyRequest);
            await _userInfoHolder.UpdateUserInfoSafe(result.UserInfo);
            var configuredBetsInfo = result.ConfiguredBets;
            // Configured bets are copied onto the current response only when the
            // "DividedProgressiveCollector" entry with a "configuredBets" key is present.
            if (configuredBetsInfo != null && configuredBetsInfo.ContainsKey("DividedProgressiveCollector") &&
                configuredBetsInfo["DividedProgressiveCollector"].ContainsKey("configuredBets"))
            {
                _gameStateMachine.CurrentResponse.ConfiguredBets = configuredBetsInfo;
            }
            // Missing crystals, costs, indexes, statuses, types, values and levels become 0.
            // Modules, NextModules and ActResult are always non-null lists, so callers can use
            // Count, All and Any without null checks.
            var convertedResult = new StaticModulesShopInfo();
            convertedResult.Modules = new List<TStaticModule>();
            convertedResult.Crystals = result.Crystals.GetValueOrDefault();
            if (result.Modules != null)
            {
                foreach (var module in result.Modules)
                {
                    convertedResult.Modules.Add(new TStaticModule()
                    {
                        Buttons = module.Buttons.Select(v => new TStaticButton
                        {
                            Cost = v.Cost.GetValueOrDefault(),
                            Index = v.Index.GetValueOrDefault(),
                            Status = v.Status.GetValueOrDefault(),
                            Type = v.Type.GetValueOrDefault(),
                            Value = v.Value.GetValueOrDefault()
                        }).ToList(),
                        Attributes = module.Attributes,
                        Status = module.Status.GetValueOrDefault(),
                        Name = module.Name,
                        Level = module.Level.GetValueOrDefault()
                    });
                }
            }

            // A reply without next modules yields an empty list. OpenShop relies on that count to
            // choose between NextModules and Modules.
            convertedResult.NextModules = new List<TStaticModule>();
            if (result.NextModules != null)
            {
                foreach (var module in result.NextModules)
                {
                    convertedResult.NextModules.Add(new TStaticModule()
                    {
                        Buttons = module.Buttons.Select(v => new TStaticButton
                        {
                            Cost = v.Cost.GetValueOrDefault(),
                            Index = v.Index.GetValueOrDefault(),
                            Status = v.Status.GetValueOrDefault(),
                            Type = v.Type.GetValueOrDefault(),
                            Value = v.Value.GetValueOrDefault()
                        }).ToList(),
                        Attributes = module.Attributes,
                        Status = module.Status.GetValueOrDefault(),
                        Name = module.Name,
                        Level = module.Level.GetValueOrDefault()
                    });
                }
            }

            convertedResult.ActResult = new List<TStaticResult>();
            if (result.ActResult != null)
            {
                foreach (var actResult in result.ActResult)
                {
                    convertedResult.ActResult.Add(new TStaticResult()
                    {
                        Name = actResult.Name,
                        DValue = actResult.DValue.GetValueOrDefault(),
                        Bet = actResult.Bet.GetValueOrDefault(),
                        Type = actResult.Type.GetValueOrDefault(),
                        Value = actResult.Value.GetValueOrDefault()
                    });
                }
            }

            return convertedResult;
        }

        /// <summary>
        /// Detaches the HUD, paging and enter handlers, and ends the activators that hold an
        /// action.
        /// </summary>
        protected override void Deinitialize()
        {
            _hudCoordinator.Available -= OnHudAvailable;
            _hudCoordinator.Unavailable -= OnHudUnavailable;
            _previousPage.Clicked -= CloseToolTip;
            _nextPage.Clicked -= CloseToolTip;
            _enterBtn.Clicked -= OpenShop;
            _backToGame.Clicked -= () => { CloseShop(); };
            if (_activator != null && _activator.Action != null)
            {
                _activator.End();
            }

            if (_newLevelctivator != null && _newLevelctivator.Action != null)
            {
                _newLevelctivator.End();
            }

            for (int pageIndex = 0; pageIndex < _actualShopStatus.Modules.Count; pageIndex++)
            {
                for (int buttonIndex = 0; buttonIndex < 20; buttonIndex++)
                {
                    var shopButton =
                        _shopNode.FindById<ButtonNode>("Item_" + pageIndex + "_" + buttonIndex);
                    int indexButtonCount = buttonIndex;
                    shopButton.Clicked -= () => { AwaitOnSendToServer(pageIndex, indexButtonCount, 1); };
                }

                var worldButton =
                    _shopNode.FindById<ButtonNode>("Char_" + pageIndex + "_Button");
                worldButton.Clicked -= () =>
                {
                    AwaitOnSendToServer(pageIndex, 0, 0);
                    _currentPage = pageIndex;
                    CloseShop();
                };
            }

            base.Deinitialize();
        }
        
        /// <summary>
        /// Immutable record of one queued press. It has no Equals override, so AwaitOnSendToServer
        /// compares its three fields directly.
        /// </summary>
        internal class Game144ClickAction
        {
            public int PageIndex { get; }
            public int ButtonIndex { get; }
            public int ActionId { get; }

            public Game144ClickAction(int pageIndex, int buttonIndex, int actionId)
            {
                PageIndex = pageIndex;
                ButtonIndex = buttonIndex;
                ActionId = actionId;
            }
        }
    }
}
