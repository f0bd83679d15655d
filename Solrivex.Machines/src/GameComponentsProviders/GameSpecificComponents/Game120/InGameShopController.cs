/*
 * Runs an in-game shop overlay for a slot machine. It builds one character scene per shop module
 * from the session's shop info and wires each page's item and character buttons to a server pick.
 * It converts the pick response into a StaticModulesShopInfo and pushes levels, costs, won values
 * and crystal totals into node state machines and texts. A FreeSpin result queues an animated
 * sequence that can include a character level-up and unlocking of later modules, then writes
 * free-spin info into the current spin response and resumes the game state machine.
 * _actualShopStatus, _currentPage, _crystalsAmount and two ActionActivators carry state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features;
using Solrivex.Network;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Machines.Slots.Cheat;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using MinigameEngine.Resources;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
    using FreeSpinsGroup = ReelEngine.NetAPI.FreeSpinsGroup;
    using FreeSpinsInfo = ReelEngine.NetAPI.FreeSpinsInfo;
    /// <summary>
    /// Everything is set up in the constructor through InitShop. After that, clicks drive it:
    /// SendToServer calls Send, then OnResponse, which in turn calls UpdatePageStatus or
    /// AddFreeSpinInfo.
    /// </summary>
    class InGameShopController : GameComponentProvider
    {
        ServiceContainer _container;
        GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly Node _root;
        protected readonly Node _shopNode;
        protected readonly Node _tutorial;
        private readonly ISlotsApiService _slotsApiService;
        private readonly GameOperation _gameOperation;
        private ButtonNode _enterBtn;
        private ButtonNode _backToGame;
        private SlotSession _slotSession;
        /// <summary>
        /// Starts as the session's Selected module. A character button changes it, and OpenShop and
        /// CloseShop turn it into page and wizard event ids.
        /// </summary>
        private int _currentPage;
        private IHudCoordinator _hudCoordinator;
        private IUserInfoHolder _userInfoHolder;
        private IBalanceUpdater _balanceUpdater;
        /// <summary>
        /// Latest shop info. It sets how many modules DisableAllButtons and Deinitialize walk, and
        /// which module list the NotEnoughCrystals and ChangeMain branches read. It is replaced
        /// when an actionId 1 pick returns modules and when a FreeSpin result carries NewLevel.
        /// </summary>
        private StaticModulesShopInfo _actualShopStatus;
        private List<CheatNode> _cheatNode;
        /// <summary>
        /// Crystal value last requested through SetCrystalAmount, not the value currently on screen
        /// during a count-down.
        /// </summary>
        private double _crystalsAmount;
        /// <summary>
        /// Starts with an empty delegate, so SendToServer can raise it without a null check.
        /// </summary>
        public event Action ServerException = () => { };
        /// <summary>
        /// Page the wizard was last switched to. CloseShop combines it with _currentPage to build a
        /// transition event.
        /// </summary>
        private int _lastWizard;
        /// <summary>
        /// Plays the animated crystal decrease from SetCrystalAmount.
        /// </summary>
        private ActionActivator _activator;
        /// <summary>
        /// Plays the queued FreeSpin sequence built in OnResponse.
        /// </summary>
        private ActionActivator _newLevelctivator;
        /// <summary>
        /// Wraps the "listener" node next to a character scene while a level-up waits for its
        /// event.
        /// </summary>
        private IResourceEntityListener _listener;
        private IResourceEntityListener _switchListener;


        /// <summary>
        /// Resolves services and nodes, subscribes to HUD availability and tooltip closing, and
        /// wraps the Accelerate entry action. It calls InitShop last because InitShop uses
        /// _backToGame, _hudCoordinator and both activators assigned here.
        /// </summary>
        public InGameShopController(ServiceContainer container) : base(container)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _cheatNode = container.GetService<ICheatNodeProvider>().GetCheatNodes();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotsApiService = _container.GetService<ISlotsApiService>();
            _gameOperation = container.GetService<GameOperation>();
            _root = container.GetService<ISlotGame>().GameNode;
            _shopNode = _root.FindById("emerging_shop");
            _tutorial = _root.FindById("tutorial");
            _slotSession = container.GetService<SlotSession>();
            _hudCoordinator = container.GetService<IHudCoordinator>();
            _hudCoordinator.Available += OnHudAvailable;
            _hudCoordinator.Unavailable += OnHudUnavailable;
            _crystalsAmount = 0;
            _root.FindById<ButtonNode>("back").Clicked += CloseToolTip;
            _root.FindById<ButtonNode>("next").Clicked += CloseToolTip;
            _backToGame = _root.FindById<ButtonNode>("backtogame");
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _activator = new ActionActivator(_root.Game);
            _newLevelctivator = new ActionActivator(_root.Game);

            // Puts a tutorial-closing step in front of whatever EnterAction Accelerate already
            // had. An EmptyIntervalAction(0) stands in when it had none, so the sequence always
            // has a second step.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(() =>
                {
                    // The tutorial is closed only when its state machine exists and its first
                    // active state is "show".
                    if (_tutorial.StateMachine != null && _tutorial.StateMachine.GetActiveStates().FirstOrDefault()?.Id == "show")
                    {
                        _tutorial.StateMachine.SendEvent(new ParamEvent<string>("close"));
                    }
                }, true)),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0)
            );

            InitShop();
        }

        /// <summary>
        /// Blocks input during a pick: navigation, every module's character button, and each item
        /// button listed in that module's Buttons (looked up by Index). EnableAllButtons restores
        /// only navigation. Item and character buttons get their touchability back from
        /// UpdatePageStatus.
        /// </summary>
        private void DisableAllButtons()
        {
            _shopNode.FindById<ButtonNode>("back").IsTouchable = false;
            _shopNode.FindById<ButtonNode>("next").IsTouchable = false;
            _shopNode.FindById<ButtonNode>("backtogame").IsTouchable = false;
            for (int pageIndex = 0; pageIndex < _actualShopStatus.Modules.Count; pageIndex++)
            {
                ButtonNode btn = _shopNode.FindById<ButtonNode>("Char_" + pageIndex + "_Button");
                btn.IsTouchable = false;
                foreach (var module in _actualShopStatus.Modules[pageIndex].Buttons)
                {
                    ButtonNode btn1 = _shopNode.FindById<Node>("Item_" + pageIndex + "_" + module.Index).FindById<ButtonNode>("Button");
                    btn1.IsTouchable = false;
                }
            }
        }

        private void EnableAllButtons()
        {
            _shopNode.FindById<ButtonNode>("back").IsTouchable = true;
            _shopNode.FindById<ButtonNode>("next").IsTouchable = true;
            _shopNode.FindById<ButtonNode>("backtogame").IsTouchable = true;
        }

        /// <summary>
        /// Resets each module's "not_enough_money" tooltip. A level that is a multiple of 4 selects
        /// tooltip_0 and any other level selects tooltip_1; for example, level 4 gives tooltip_0
        /// and level 5 gives tooltip_1. Every child is then sent "default".
        /// </summary>
        void CloseToolTip()
        {

            for (int i = 0; i < _actualShopStatus.Modules.Count; i++)
            {
                Node tooltip = _shopNode.FindById("store_" + i).FindById("not_enough_money");

                if (_actualShopStatus.Modules[i].Level % 4 == 0)
                    tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0"));
                else
                    tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1"));

                   
                foreach (var node in tooltip.Children)
                {
                    ((node as Node).StateMachine).SendEvent(new ParamEvent<string>("default"));
                }
            }

        }

        /// <summary>
        /// A decrease is animated and any other change is written at once. _crystalsAmount is set
        /// to the target before the animation plays, so the next call compares against the target,
        /// not the number shown. Example: going from 500 to 200, the text holds for 300 ms and then
        /// falls linearly for 2000 ms; halfway through it shows 350.
        /// </summary>
        public void SetCrystalAmount(double newAmount)
        {
            if (newAmount < _crystalsAmount)
            {
                // Ends any running count-down before its action is replaced.
                _activator.End();
                InterpolateIntervalAction<double> crystalDecrease =
                    new InterpolateIntervalAction<double>
                    {
                        Duration = 2000,
                        StartValue = _crystalsAmount,
                        EndValue = newAmount,
                        InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                    };

                // Interpolated values are fractional, so each is rounded before it is formatted.
                crystalDecrease.ValueChange += (value) => SetCrystalText(Math.Round(value));

                _activator.Action =
                    new SequenceIntervalAction(
                        new EmptyIntervalAction(300),
                        crystalDecrease,
                        new FuncIntervalAction(() =>
                        {
                            // The last step stops the activator once the decrease has finished.
                            _activator.Stop();
                        }, true));
                _crystalsAmount = newAmount;

                _activator.Start();
            }
            else
            {
                // An unchanged amount returns early. This includes the first call with 0, since
                // the field starts at 0.
                if (newAmount == _crystalsAmount) return;
                _crystalsAmount = newAmount;
                SetCrystalText(newAmount);
            }
        }

        /// <summary>
        /// Writes the formatted total into every "win_txt_1" text in the shop. A null lookup result
        /// is skipped.
        /// </summary>
        void SetCrystalText(double crystals)
        {
            var txt = _shopNode.FindAllById<BitmapTextNode>("win_txt_1");
            if (txt != null)
            {
                foreach(var t in txt)
                    t.Text = NumberFormatter.Format(crystals);
            }
        }

        public StaticModulesShopInfo GetActualShopStatus()
        {
            return _actualShopStatus;
        }

        /// <summary>
        /// Called from the HUD event and also directly by SendToServer and OnResponse, so the shop
        /// entry stays locked while a pick or its sequence is running.
        /// </summary>
        public void OnHudUnavailable()
        {
            _enterBtn.IsTouchable = false;
        }

        public void OnHudAvailable()
        {
            _enterBtn.IsTouchable = true;
        }

        /// <summary>
        /// Reads the session's shop info, shows the tutorial only when the current response has no
        /// free-spin info, and points the wizard at the selected page. It then loads a character
        /// scene for each module, wires nine item buttons and one character button per page, and
        /// fills the crystal and page state with isInit true.
        /// </summary>
        private void InitShop()
        {
            var modules = _container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo.Modules;
            _actualShopStatus = _container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo;
            _currentPage = _container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo.Selected;
            
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show"));

            _root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_" + _currentPage));
            _lastWizard = _currentPage;
            int index = 0;

            foreach (var module in modules)
            {
                // Scene levels are capped at 4. For example, module 1 at level 6 loads
                // "pers_1_4.scene".
                int lvl = module.Level > 4 ? 4 : module.Level;
                Node charScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("pers_" + index + "_" + lvl + ".scene", null);
                charScene.DrawOrder = 10000;
                charScene.Visible = true;
                charScene.Active = true;
                _root.FindById<Node>("holder_pers" + index).AddChild(charScene);

                if (module.Status == 0)
                    charScene.FindById("pers_" + index + "_" + lvl).StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));

                index++;
            }

            for (int pageIndex = 0; pageIndex < modules.Count; pageIndex++)
            {
                // Copies are taken because C# for-loop variables are shared by every closure.
                // Without them, each click handler would see the loop's final values.
                int moduleCount = pageIndex;
                ButtonNode btn;
                for (int buttonIndex = 0; buttonIndex < 9; buttonIndex++)
                {
                    ButtonNode btn1 = _shopNode.FindById("Item_" + pageIndex + "_" + buttonIndex).FindById<ButtonNode>("Button");
                    int indexButtonCount = buttonIndex;
                    btn1.Clicked += () =>
                    {
                        // Item buttons send actionId 1 with their own module and button index.
                        AwaitOnSendToServer(moduleCount, indexButtonCount, 1);
                    };
                }

                btn = _shopNode.FindById<ButtonNode>("Char_" + pageIndex + "_Button");
                btn.Clicked += () =>
                {
                    // Character buttons send actionId 0 with button 0. The async call runs
                    // synchronously until its first pending await, so buttons are already disabled
                    // when CloseShop runs. Setting _currentPage before CloseShop makes the wizard
                    // move to the chosen page.
                    AwaitOnSendToServer(moduleCount, 0 , 0);
                    _currentPage = moduleCount;
                    CloseShop();
                };
            }
            _enterBtn = _root.FindById<ButtonNode>("shop_Button");
            _enterBtn.Clicked += OpenShop;

            
            _backToGame.Clicked += CloseShop;

            SetCrystalText(_container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo.Crystals);
            // isInit true makes already-won items use the _static events, not the ones used after
            // a pick.
            UpdateShopStatus(_container.GetService<SlotSession>().MachinesInfo.StaticModulesShopInfo, true);
        }

        public int GetCurrentPage()
        {
            return _currentPage;
        }

        /// <summary>
        /// Draws the contest node one above the HUD node, disables the HUD and cheats, and opens
        /// the shop on the current page. It also closes the tutorial if it is still showing.
        /// </summary>
        private void OpenShop()
        {
            Node gameNode = _container.GetService<ISlotGame>().GameNode;
            Node hudNode = gameNode.FindById("hudMovingNode");
            Node contestNode = gameNode.FindById("contestMovingNode");
            contestNode.DrawOrder = hudNode.DrawOrder + 1;
            _hudCoordinator.Disable();

            foreach (var cheat in _cheatNode)
            {
                cheat.DeactivateCheat();
            }

            _root.FindById<Node>("page").StateMachine.SendEvent(new ParamEvent<string>("page_" + _currentPage));
            _shopNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
            
            if (_tutorial.StateMachine != null && _tutorial.StateMachine.GetActiveStates().FirstOrDefault()?.Id == "show")
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("close"));
            }
        }

        /// <summary>
        /// Undoes OpenShop. It ends the crystal count-down, resets tooltips, and draws the contest
        /// node one below the HUD. It reactivates cheats and sends the wizard a transition event.
        /// </summary>
        private void CloseShop()
        {
            _activator.End();
            CloseToolTip();
            Node gameNode = _container.GetService<ISlotGame>().GameNode;
            Node hudNode = gameNode.FindById("hudMovingNode");
            Node contestNode = gameNode.FindById("contestMovingNode");
            contestNode.DrawOrder = hudNode.DrawOrder - 1;

            // The HUD is re-enabled only outside free spins, or when the free-spin event is
            // "finished". Otherwise it stays disabled while free spins play.
            if(!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "finished"))
                _hudCoordinator.Enable();

            foreach (var cheat in _cheatNode)
            {
                cheat.ActivateCheat();
            }

            if(_root.FindById<Node>("wizard") != null)
                _root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_" + _lastWizard + "_" + _currentPage));
            _lastWizard = _currentPage;

            // "hide" is sent before "default", so the shop machine receives both in that order.
            _shopNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            _shopNode.StateMachine.SendEvent(new ParamEvent<string>("default"));

        }

        /// <summary>
        /// The page refresh is skipped whenever any act result is named "FreeGame".
        /// </summary>
        void UpdateShopStatus(StaticModulesShopInfo staticGamesInfo, bool isInit)
        {
            if (staticGamesInfo.ActResult.All(v => v.Name != "FreeGame"))
                UpdatePageStatus(staticGamesInfo.Modules, staticGamesInfo.Crystals, isInit);
        }

        /// <summary>
        /// Refreshes each module's character scene, character button, level and shop indicators,
        /// scatter text and item buttons from the given list. A null list changes nothing, not even
        /// the crystals.
        /// </summary>
        public void UpdatePageStatus(List<TStaticModule> staticGamesInfoModules, long crystals, bool isInit)
        {
            if (staticGamesInfoModules == null)
                return;

            SetCrystalAmount(crystals);

            for (int moduleIndex = 0; moduleIndex < staticGamesInfoModules.Count; moduleIndex++)
            {
                // Uses the same cap of 4 as InitShop, so the lookup of pers_{i}_{level} finds the
                // scene that was attached.
                var level = staticGamesInfoModules[moduleIndex].Level > 4 ? 4 : staticGamesInfoModules[moduleIndex].Level;
                // Returns rather than skipping, so modules after the first missing holder are left
                // unchanged.
                if (_root.FindById<Node>("holder_pers" + moduleIndex) == null)
                    return;

                Node charScene = _root.FindById<Node>("holder_pers" + moduleIndex).FindById<Node>("pers_" + moduleIndex + "_" + level);

                if (staticGamesInfoModules[moduleIndex].Status == 0)
                {
                    // For a closed module, "idle_closed " is sent unless the first active state
                    // has a "win" state that has already exited. When no "win" state is found, the
                    // comparison is null against Exited and the event is sent.
                    if (charScene.StateMachine.GetActiveStates().FirstOrDefault()?.FindStateById("win")?.Status != StateStatus.Exited)
                    {
                        charScene.StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));
                    }
                        

                    ButtonNode char1 = _root.FindById<ButtonNode>("Char_" + moduleIndex + "_Button");
                    char1.IsTouchable = false;
                    
                } else
                {
                    // For an open module, "idle" is sent only when the first active state has an
                    // "idle_closed " state that has exited. This covers a module that was closed
                    // earlier and has now opened.
                    if (charScene.StateMachine.GetActiveStates().FirstOrDefault()?.FindStateById("idle_closed ") != null && charScene.StateMachine.GetActiveStates().FirstOrDefault()?.FindStateById("idle_closed ")?.Status == StateStatus.Exited)
                        charScene.StateMachine.SendEvent(new ParamEvent<string>("idle"));
                    ButtonNode char1 = _root.FindById<ButtonNode>("Char_" + moduleIndex + "_Button");
                    char1.IsTouchable = true;

                    // Level 4 and above use the remainder of dividing by 4, and lower levels are
                    // used as they are. For example, level 6 gives step 2 ("level_0_2"), level 4
                    // gives step 0, and level 3 gives step 3.
                    int step = level > 3 ? (staticGamesInfoModules[moduleIndex].Level % 4) : staticGamesInfoModules[moduleIndex].Level;

                    _shopNode.FindById("level" + moduleIndex).StateMachine.SendEvent(new ParamEvent<string>("level_0_" + step));
                }


                var winScatterTexts = _shopNode.FindById("store_" + moduleIndex)
                    .FindAllById<BitmapTextNode>("win_shop_scatter");
                if (winScatterTexts != null)
                {
                    foreach (var t in winScatterTexts)
                        t.Text = staticGamesInfoModules[moduleIndex].Attributes["FreeGame"].ToString();
                }

                // Every "crystal_txt" under the root gets the same total. This is rewritten on
                // each pass of the module loop.
                var winTexts = _root.FindAllById<BitmapTextNode>("crystal_txt");
                if (winTexts != null)
                {
                    foreach(var t in winTexts)
                    {
                        t.Text = NumberFormatter.Format(crystals);
                    }
                }

                // A level of 0 sends "shop_0_0", other multiples of 4 such as 4 or 8 send
                // "shop_0", and any other level sends "shop_1".
                if (staticGamesInfoModules[moduleIndex].Level % 4 == 0)
                {
                    if (staticGamesInfoModules[moduleIndex].Level / 4 == 0)
                        _shopNode.FindById("shop_" + moduleIndex).StateMachine
                            .SendEvent(new ParamEvent<string>("shop_0_0"));
                    else
                        _shopNode.FindById("shop_" + moduleIndex).StateMachine
                            .SendEvent(new ParamEvent<string>("shop_0"));
                }
                else
                {
                    _shopNode.FindById("shop_" + moduleIndex).StateMachine.SendEvent(new ParamEvent<string>("shop_1"));
                }

                bool anyAvailable = false;
                foreach (var module in staticGamesInfoModules[moduleIndex].Buttons)
                {
                    ButtonNode btn1 = _shopNode.FindById("Item_" + moduleIndex + "_" + module.Index)
                        .FindById<ButtonNode>("Button");
                    // Item buttons are touchable only while the module is open. Won items (status
                    // 2) are turned off again below.
                    if (staticGamesInfoModules[moduleIndex].Status == 0)
                        btn1.IsTouchable = false;
                    else
                        btn1.IsTouchable = true;
                    // A button status of 0 sends "dis", 1 shows the cost, and 2 marks the item as
                    // won. For a won item, type 0 uses the coin events and type 1 uses the
                    // free-spin events.
                    switch (module.Status)
                    {
                        case 0:
                            btn1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                            break;
                        case 1:
                            btn1.StateMachine.SendEvent(new ParamEvent<string>("up"));
                            var costTexts =
                                btn1
                                    .FindAllById<BitmapTextNode>("win_txt");

                            foreach (var t in costTexts)
                            {
                                if (t != null)
                                    t.Text =
                                        NumberFormatter.Format(module.Cost);
                            }

                            break;
                        case 2:
                            if (module.Type == 0)
                            {
                                if (isInit)
                                    btn1.StateMachine.SendEvent(new ParamEvent<string>("win_coins_static"));
                                else
                                    btn1.StateMachine.SendEvent(new ParamEvent<string>("win_coins"));

                                anyAvailable = true;
                            }

                            if (module.Type == 1)
                            {
                                if (isInit)
                                    btn1.StateMachine.SendEvent(new ParamEvent<string>("win_Fs_static"));
                                else
                                    btn1.StateMachine.SendEvent(new ParamEvent<string>("win_Fs"));

                                anyAvailable = true;
                            }

                            var winTexts1 =
                                btn1
                                    .FindAllById<BitmapTextNode>("win_txt");


                            foreach (var t in winTexts1)
                            {
                                if (t != null)
                                    t.Text = NumberFormatter.FormatValueShortDown(module.Value, 3, false)
                                        .Replace(".0", "");
                            }
                            btn1.IsTouchable = false;
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Lets the synchronous Clicked handlers start a pick. The handler returns at the first
        /// pending await inside SendToServer.
        /// </summary>
        private async void AwaitOnSendToServer(int pageIndex, int buttonIndex, int actionId)
        {
            await SendToServer(pageIndex, buttonIndex, actionId);
        }

        /// <summary>
        /// Has no await, so it returns as soon as any FreeSpin sequence has been started on
        /// _newLevelctivator. Result names NewLevel, ChangeMain, NotEnoughCrystals and
        /// ModuleNotAvail are filtered out of the main loop. NewLevel only steers the FreeSpin
        /// branch, and NotEnoughCrystals and ChangeMain are handled after the loop.
        /// </summary>
        async Task OnResponse(StaticModulesShopInfo staticGamesInfo, int pageIndex, int buttonIndex)
        {
            // For a character-button pick, buttonIndex is 0, so this resolves item 0 of that page.
            Node shopButton = _shopNode.FindById("Item_" + pageIndex + "_" + buttonIndex).FindById<ButtonNode>("Button");

            List<TStaticResult> winTypes = staticGamesInfo.ActResult.Where(v => v.Name != "NewLevel" && v.Name != "ChangeMain" && v.Name != "NotEnoughCrystals" && v.Name != "ModuleNotAvail").ToList();

            foreach (var winType in winTypes)
            {
                if (winType != null)
                {
                    if (winType.Name == "FreeSpin")
                    {

                        OnHudUnavailable();
                        SetCrystalAmount(staticGamesInfo.Crystals);

                        int duration = 0;
                        List<AbstractAction> actions = new List<AbstractAction>();

                        // Any sequence still running from an earlier FreeSpin is ended before a
                        // new one is built.
                        _newLevelctivator.End();

                        // The won free-spin state and count are shown on the item only when no
                        // remaining result is named "Bet".
                        if(winTypes.All(v => v.Name != "Bet"))
                        {
                            shopButton.StateMachine.SendEvent(new ParamEvent<string>("win_Fs"));
                            var winTexts = shopButton.FindAllById<BitmapTextNode>("win_txt");
                            foreach (var winText in winTexts)
                            {
                                if (winText != null)
                                    winText.Text = winType.Value.ToString();
                            }
                        }

                        // The level-up path needs a NewLevel result and a next level below 5. For
                        // example, page 1 going from level 2 to 3 loads "pers_1_3.scene". Every
                        // other case just waits 1500 ms.
                        if (staticGamesInfo.ActResult.Any(v => v.Name == "NewLevel") && staticGamesInfo.NextModules[pageIndex].Level < 5)
                        {
                            DisableAllButtons();

                            Node newCharScene = _container.GetService<ISlotContentManagerProvider>()
                                .GetSlotContentManager().Load<Node>("pers_" + pageIndex + "_" +
                                                                    staticGamesInfo.NextModules[pageIndex].Level + ".scene",
                                    null);

                            // The current scene is found by the uncapped Modules level. The new
                            // scene is drawn one above it so it covers the old one once attached.
                            Node currentCharScene = _root.FindById<Node>("holder_pers" + pageIndex)
                                .FindById<Node>("pers_" + pageIndex + "_" + staticGamesInfo.Modules[pageIndex].Level);
                            newCharScene.DrawOrder = currentCharScene.DrawOrder + 1;
                            newCharScene.Visible = true;
                            newCharScene.Active = true;

                            // The sequence waits until the "listener" node next to the current
                            // scene processes an event. The handler removes itself before
                            // completing the task, so SetResult runs once even if more events
                            // arrive.
                            TaskCompletionSource<object> waitEventTaskSource = new TaskCompletionSource<object>();
                            Node listenerNode = currentCharScene.Parent.FindById("listener");
                            _listener = new NodeListenerWrapper(listenerNode);

                            Action<string> action = null;
                            action = obj =>
                            {
                                _listener.EventProcessed -= action;
                                waitEventTaskSource.SetResult(null);
                            };
                            _listener.EventProcessed += action;


                            actions.Add(new AwaitableAction(waitEventTaskSource.Task));
                            // Sends "level_up", then waits for the enter action of the level_up
                            // state when that action is an interval action, and 0 otherwise. It
                            // then attaches the new scene, removes the old scene's parent from the
                            // holder, and deinitializes the old scene.
                            actions.Add(new SequenceAction(
                                new FuncIntervalAction(() =>
                                {
                                    currentCharScene.StateMachine.SendEvent(
                                        new ParamEvent<string>("level_up"));
                                }, true),
                                new EmptyIntervalAction((currentCharScene.StateMachine?.FindStateById("level_up")
                                    .EnterAction as AbstractIntervalAction)?.Duration ?? 0),
                                new FuncIntervalAction(() =>
                                {
                                    // Swapping is skipped if the holder is no longer in the tree
                                    // when this step runs.
                                    if (_root.FindById<Node>("holder_pers" + pageIndex) != null)
                                    {
                                        _root.FindById<Node>("holder_pers" + pageIndex).AddChild(newCharScene);
                                        _root.FindById<Node>("holder_pers" + pageIndex).RemoveChild(currentCharScene.Parent);
                                        currentCharScene.Deinitialize();
                                    }
                                }, true)));

                            // Only modules 1 and 2 are checked, so this needs at least three
                            // entries in both Modules and NextModules. A module closed before the
                            // pick and open after it gets an unlock sequence.
                            for (int module = 1; module < 3; module++)
                            {
                                if (staticGamesInfo.Modules[module].Status == 0 && staticGamesInfo.NextModules[module].Status != 0)
                                {

                                    // Copied so each queued closure keeps its own module index.
                                    int mod = module;

                                    // A newly unlocked module is found by its level-0 scene.
                                    Node charScene = _root.FindById<Node>("holder_pers" + mod).FindById<Node>("pers_" +
                                        mod + "_" + 0);

                                    actions.Add(new SequenceAction(new FuncIntervalAction(() =>
                                        {
                                            // Page transition id from the previous module to this
                                            // one; for example, module 2 sends "page_1_2". The
                                            // following wait uses that state's enter duration.
                                            _shopNode.FindById<Node>("page").StateMachine.SendEvent(new ParamEvent<string>("page_" + (mod - 1) + "_" + mod));
                                        }, true),
                                        new EmptyIntervalAction((_shopNode.FindById<Node>("page").StateMachine?.FindStateById("page_" + (mod - 1) + "_" + mod)
                                            .EnterAction as AbstractIntervalAction)?.Duration ?? 0),
                                        new FuncIntervalAction(() =>
                                        {
                                            charScene.StateMachine.SendEvent(
                                                new ParamEvent<string>("switch"));
                                        }, true),
                                        new EmptyIntervalAction((charScene.StateMachine?.FindStateById("switch")
                                            .EnterAction as AbstractIntervalAction)?.Duration ?? 0),
                                        new FuncIntervalAction(() =>
                                        {
                                            charScene.StateMachine.SendEvent(new ParamEvent<string>("idle"));
                                            ButtonNode btn1 = _shopNode.FindById<ButtonNode>("Char_" + mod + "_Button");
                                            // The character button and "up" items stay untouchable
                                            // here. A later UpdatePageStatus or Selected-driven
                                            // refresh is what enables them.
                                            btn1.IsTouchable = false;

                                            _shopNode.FindById("level" + mod).StateMachine.SendEvent(new ParamEvent<string>("level_0_0"));

                                            var winScatterTexts = _shopNode.FindById("store_" + mod).FindAllById<BitmapTextNode>("win_shop_scatter");
                                            if (winScatterTexts != null)
                                            {
                                                foreach (var t in winScatterTexts)
                                                {
                                                    t.Text = staticGamesInfo.NextModules[mod].Attributes["FreeGame"].ToString();
                                                }
                                            }

                                            foreach (var button in staticGamesInfo.NextModules[mod].Buttons)
                                            {
                                                ButtonNode btn2 = _shopNode.FindById("Item_" + mod + "_" + button.Index)
                                                    .FindById<ButtonNode>("Button");
                                                switch (button.Status)
                                                {
                                                    case 0:
                                                        btn2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                                                        break;
                                                    case 1:
                                                        btn2.StateMachine.SendEvent(new ParamEvent<string>("up"));
                                                        btn2.IsTouchable = false;
                                                        var winTexts1 =
                                                            btn2
                                                                .FindAllById<BitmapTextNode>("win_txt");
                                                        foreach (var t in winTexts1)
                                                        {
                                                            if (t != null)
                                                                t.Text = NumberFormatter.Format(button.Cost);
                                                        }
                                                        break;
                                                    case 2:
                                                        if (button.Type == 0)
                                                            btn2.StateMachine.SendEvent(new ParamEvent<string>("win_coins"));
                                                        if (button.Type == 1)
                                                            btn2.StateMachine.SendEvent(new ParamEvent<string>("win_Fs"));

                                                        var winTexts2 = btn2.FindAllById<BitmapTextNode>("win_txt");
                                                        foreach (var t in winTexts2)
                                                        {
                                                            if (t != null)
                                                                t.Text = NumberFormatter.FormatLongCoins1K(button.Value, false, 0);
                                                        }

                                                        btn2.IsTouchable = false;
                                                        break;
                                                }
                                            }

                                        }, true),
                                        new EmptyIntervalAction(1000)
                                    ));

                                }
                            }
                        } else
                            actions.Add(new EmptyIntervalAction(1500));

                        actions.Add(
                            new SequenceAction(
                                new FuncIntervalAction(() =>
                                {
                                    // Pages 0, 1 and 2 map to Free1, Free2 and Free3. Any other
                                    // page starts no free spins.
                                    switch (pageIndex)
                                    {
                                        case 0:
                                            AddFreeSpinInfo("Free1", winType.Value, winType.Bet);
                                            break;
                                        case 1:
                                            AddFreeSpinInfo("Free2", winType.Value, winType.Bet);
                                            break;
                                        case 2:
                                            AddFreeSpinInfo("Free3", winType.Value, winType.Bet);
                                            break;
                                    }
                                    // Without NewLevel the page is refreshed from Modules. With
                                    // NewLevel only _actualShopStatus is stored, since its scenes
                                    // were already switched by the level-up steps.
                                    if (staticGamesInfo.ActResult.All(v => v.Name != "NewLevel"))
                                        UpdatePageStatus(staticGamesInfo.Modules, staticGamesInfo.Crystals, false);
                                    else
                                        _actualShopStatus = staticGamesInfo;
                                }, true),
                                new EmptyIntervalAction(1000),
                                new FuncIntervalAction(() =>
                                {
                                    EnableAllButtons();
                                    CloseShop();
                                    // CloseShop may re-enable the HUD, so the shop entry button is
                                    // locked again afterwards.
                                    OnHudUnavailable();
                                }, true)));

                        _newLevelctivator.Action =
                            new SequenceAction(actions);
                        _newLevelctivator.Start();

                    }
                    else
                    {
                        var winTexts =
                            shopButton
                                .FindAllById<BitmapTextNode>("win_txt");
                        foreach (var winText in winTexts)
                        {
                            if (winText != null)
                                winText.Text = winType.Value.ToString();
                        }

                        UpdatePageStatus(staticGamesInfo.Modules, staticGamesInfo.Crystals, false);
                    }
                }
            }

            
            // The tooltip level and page refresh read NextModules when the stored status came from
            // a NewLevel pick. Each tooltip child is reset to "default" and then sent
            // "Item_{buttonIndex}"; for example, button 3 sends "Item_3".
            var handleMoney = staticGamesInfo.ActResult.Where(v => v.Name == "NotEnoughCrystals").ToList().FirstOrDefault();
            if (handleMoney != null)
            {
                var modules = _actualShopStatus.Modules;
                if (_actualShopStatus.ActResult.Any(v => v.Name == "NewLevel"))
                    modules = _actualShopStatus.NextModules;

                var tooltip = _shopNode.FindById("store_" + pageIndex).FindById("not_enough_money");
                if (modules[pageIndex].Level % 4 == 0)
                    tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0"));
                else
                    tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1"));

                foreach (var node in tooltip.Children)
                {
                    (node as Node).StateMachine.SendEvent(new ParamEvent<string>("default"));
                    (node as Node).StateMachine.SendEvent(new ParamEvent<string>("Item_" + buttonIndex));
                }
                    

                UpdatePageStatus(modules, staticGamesInfo.Crystals, false);
            }


            // ChangeMain refreshes the page from the same module source as the NotEnoughCrystals
            // branch.
            var handleChangeMain = staticGamesInfo.ActResult.Where(v => v.Name == "ChangeMain").ToList().FirstOrDefault();
            if (handleChangeMain != null)
            {
                var modules = _actualShopStatus.Modules;
                if (_actualShopStatus.ActResult.Any(v => v.Name == "NewLevel"))
                    modules = _actualShopStatus.NextModules;

                UpdatePageStatus(modules, staticGamesInfo.Crystals, false);

            }
        }

        /// <summary>
        /// Replaces the current response's free-spin info with a single group of fsCount spins at
        /// the given bet. It sets the mode through the free-spin mode provider when one is
        /// registered, then resumes the game state machine so the spins start.
        /// </summary>
        protected virtual void AddFreeSpinInfo(string fsName, int fsCount, double bet)
        {
            FreeSpinsInfo prevFs = null;

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                prevFs = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
            }
            
            _gameStateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo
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

            // When free-spin info already existed, the new group starts with no used spins and a
            // total equal to fsCount.
            if (prevFs != null)
            {
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = 0;
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = fsCount;
            }

            _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded = fsCount;
            _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups = new List<FreeSpinsGroup>();
            _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Add(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup);
            IFreeSpinsModeProvider modeProvider = _container.GetService<IFreeSpinsModeProvider>();
            if (modeProvider != null && !string.IsNullOrEmpty(fsName))
            {
                modeProvider.SetMode(fsName);
            }
            _gameStateMachine.Resume();

        }



        /// <summary>
        /// Disables input and locks the shop entry, sends the pick, stores the result, and hands it
        /// to OnResponse. For the five caught exception types it only raises ServerException and
        /// does not reach EnableAllButtons, so recovery is up to its subscribers.
        /// </summary>
        async Task SendToServer(int pageIndex, int buttonIndex, int actionId)
        {
            try
            {
                DisableAllButtons();
                OnHudUnavailable();

                StaticModulesShopInfo staticGamesInfo = await Send(pageIndex, buttonIndex, actionId);
                // Only item picks (actionId 1) that return at least one module replace
                // _actualShopStatus. Character-button responses never do.
                if (actionId == 1 && staticGamesInfo.Modules != null && staticGamesInfo.Modules.Count > 0) _actualShopStatus = staticGamesInfo;

                await OnResponse(staticGamesInfo, pageIndex, buttonIndex);

                // For a FreeSpin result this runs once the sequence has started, not when it has
                // finished. The sequence calls EnableAllButtons again at its end.
                EnableAllButtons();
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
            catch (InvalidSequenceNumberException)
            {
                ServerException();
            }
        }

        /// <summary>
        /// GameId is parsed as an integer for the request. The user info is updated and balance
        /// updates resume before the response is converted.
        /// </summary>
        public async Task<StaticModulesShopInfo> Send(int pageIndex, int buttonIndex, int actionid)
        {
            var machineId = _container.GetService<SlotSession>().GameId;

            TStaticActionParams buyRequest = new TStaticActionParams
            {
                MachineId = int.Parse(machineId),
                ModuleIndex = pageIndex,
                ActionId = actionid,
                PickIndex = buttonIndex
            };

            TStaticGamesInfoDTO result = await _slotsApiService.PickStatic(buyRequest);

            await _userInfoHolder.UpdateUserInfoSafe(result.UserInfo, null, null, null, null, null);
            _balanceUpdater.ResumeUpdate(true);

            var configuredBetsInfo = result.ConfiguredBets;
            // Configured bets are copied onto the current response only when they contain a
            // "DividedProgressiveCollector" entry that has "configuredBets".
            if (configuredBetsInfo != null && configuredBetsInfo.ContainsKey("DividedProgressiveCollector") && configuredBetsInfo["DividedProgressiveCollector"].ContainsKey("configuredBets")) {
              _gameStateMachine.CurrentResponse.ConfiguredBets = configuredBetsInfo;
            }

            // Modules, NextModules and ActResult are always set to lists, empty when the response
            // has none. Missing numbers in modules, buttons and results become 0.
            StaticModulesShopInfo convertedResult = new StaticModulesShopInfo
            {
                Modules = new List<TStaticModule>(),
                Crystals = result.Crystals ?? 0
            };
            if (result.Modules != null)
            {
                foreach (TStaticModuleDTO module in result.Modules)
                {
                    convertedResult.Modules.Add(new TStaticModule
                    {
                        Buttons = module.Buttons.Select(v => new TStaticButton
                        {
                            Cost = v.Cost ?? 0,
                            Index = v.Index ?? 0,
                            Status = v.Status ?? 0,
                            Type = v.Type ?? 0,
                            Value = v.Value ?? 0
                        }).ToList(),
                        Attributes = module.Attributes,
                        Status = module.Status ?? 0,
                        Name = module.Name,
                        Level = module.Level ?? 0
                    });
                }
            }


            convertedResult.NextModules = new List<TStaticModule>();
            if (result.NextModules != null)
            {
                foreach (TStaticModuleDTO module in result.NextModules)
                {
                    convertedResult.NextModules.Add(new TStaticModule
                    {
                        Buttons = module.Buttons.Select(v => new TStaticButton
                        {
                            Cost = v.Cost ?? 0,
                            Index = v.Index ?? 0,
                            Status = v.Status ?? 0,
                            Type = v.Type ?? 0,
                            Value = v.Value ?? 0
                        }).ToList(),
                        Attributes = module.Attributes,
                        Status = module.Status ?? 0,
                        Name = module.Name,
                        Level = module.Level ?? 0
                    });
                }
            }

            convertedResult.ActResult = new List<TStaticResult>();
            if (result.ActResult != null)
            {
                foreach (TStaticResultDTO actResult in result.ActResult)
                {
                    convertedResult.ActResult.Add(new TStaticResult
                    {
                        Name = actResult.Name,
                        DValue = actResult.DValue ?? 0,
                        Bet = actResult.Bet ?? 0,
                        Type = actResult.Type ?? 0,
                        Value = actResult.Value ?? 0
                    });
                }
            }


            return convertedResult;
        }

        /// <summary>
        /// Detaches HUD and tooltip handlers and the entry and back buttons, and ends either
        /// activator that holds an action. base.Deinitialize runs last.
        /// </summary>
        protected override void Deinitialize()
        {
            _hudCoordinator.Available -= OnHudAvailable;
            _hudCoordinator.Unavailable -= OnHudUnavailable;
            _shopNode.FindById<ButtonNode>("back").Clicked -= CloseToolTip;
            _shopNode.FindById<ButtonNode>("next").Clicked -= CloseToolTip;

            _enterBtn.Clicked -= OpenShop;
            _backToGame.Clicked -= CloseShop;

            if (_activator != null && _activator.Action != null)
            {
                _activator.End();
            }

            if (_newLevelctivator != null && _newLevelctivator.Action != null)
            {
                _newLevelctivator.End();
            }

            // Walks the nine item buttons and the character button of each module in
            // _actualShopStatus, the same ids that InitShop wired.
            for (int pageIndex = 0; pageIndex < _actualShopStatus.Modules.Count; pageIndex++)
            {
                for (int indexButtonCount = 0; indexButtonCount < 9; indexButtonCount++)
                {
                    ButtonNode btn1 = _shopNode.FindById("Item_" + pageIndex + "_" + indexButtonCount)
                        .FindById<ButtonNode>("Button");
                    btn1.Clicked -= () =>
                    {
                        AwaitOnSendToServer(pageIndex, indexButtonCount, 1);
                    };
                }

                ButtonNode btn = _shopNode.FindById<ButtonNode>("Char_" + pageIndex + "_Button");
                btn.Clicked -= () =>
                {
                    AwaitOnSendToServer(pageIndex, 0, 0);
                    _currentPage = pageIndex;
                    CloseShop();
                };
            }

            base.Deinitialize();
        }
    }
}
