/*
 * Runs a scatter mini-game: when the bonus finishes, it updates the footer's bonus wheel from
 * reserved item groups in the current spin response, decides whether free-spin info is added,
 * clears the scatter info and resumes the state machine. The engine, button controller, box
 * controller, balance handler and game operation are resolved once in the constructor and shared
 * by the hooks. OnBonusUpdated passes a "NotEnoughBalance" result to the balance handler, and
 * OnBonusFinished normalizes draw orders when that provider is registered. CreateMiniGameService
 * builds a ScatterService and keeps it in _bonusService.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.NotEnoughBalance.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game79;
using Solrivex.Network.Services;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	internal class Game79ScatterGameProvider : ScatterGameProvider
    {
        protected readonly ReelEngine.Utils.IconAnimationHelper IconAnimationHelper;
        protected readonly ReelsEngine ReelEngine;

        IMiniGameService _bonusService;

        Game79BoxBtnController _btnCtrl;

        private INotEnoughBalanceHandler _balanceHandler;

        private Game79BoxController _boxCtrl;

        private readonly GameOperation _gameOperation;

        public Game79ScatterGameProvider(
            ServiceContainer container,
            List<string> gameTypes = null,
            List<string> externalScenesIds = null,
            List<string> freeSpinTypes = null,
            string scatterContentManagerId = "slot",
            bool hideSlot = true,
            bool hideHud = true,
            Dictionary<string, string> gameTypeToBonusId = null)
            : base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
            // The cast requires the provider's engine to be a ReelsEngine; any other engine type
            // throws InvalidCastException here.
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            IconAnimationHelper = ReelEngine.IconAnimationHelper;

            _btnCtrl = Container.GetService<Game79BoxBtnController>();
            _balanceHandler = container.GetService<INotEnoughBalanceHandler>();
            _boxCtrl = Container.GetService<Game79BoxController>();
            _gameOperation = Container.GetService<GameOperation>();
        }

        public override IMiniGameService CreateMiniGameService()
        {
            _bonusService = new ScatterService(Container, Container.GetService<ISlotsApiService>(), Container.GetService<ISessionHolder>());
            return _bonusService;
        }

        protected override async Task OnBonusUpdated()
        {
            // Only a result whose WinName is exactly "NotEnoughBalance" reaches the handler; any
            // other result leaves this hook doing nothing.
            if (BonusGame.BonusResponse.result.WinName == "NotEnoughBalance")
            {
                _balanceHandler.HandleNotEnoughBalance(new Solrivex.Common.Network.Exceptions.NotEnoughBalanceException("NotEnoughBalance"), _gameOperation.Context, false);
            }
        }

        protected override async Task OnBonusFinished()
        {
            DynamicDrawOrdersProvider dynamicDrawOrderProvider = Container.GetService<DynamicDrawOrdersProvider>();
            // The draw-order provider is optional, so normalization is skipped when it is not
            // registered.
            if (dynamicDrawOrderProvider != null)
            {
                dynamicDrawOrderProvider.NormalizeDrawOrders();
            }
        }

        protected override async Task OnBonusFinishing()
        {
            // When CanBuy is false, the page and wheel update is skipped; the free-spin check and
            // the resume below still run.
            if (_btnCtrl.CanBuy)
            {
                Node gameNode = Container.GetService<ISlotGame>().GameNode;
                Node hudNode = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
                CheckBoxNode chkBtn = BonusNode.FindById<CheckBoxNode>("cbxDontShow");
                Node page = BonusNode.FindById<Node>("page");

                // A null selectedButtons makes the null-conditional comparison false. With the
                // "don't show" box ticked and the first button at index 0, the page gets "hide2"
                // and CanBuy is switched off, so later bonus endings skip this whole block;
                // otherwise it gets plain "hide".
                if (chkBtn != null && chkBtn.Down && BonusGame.BonusResponse.currentRound.selectedButtons?.FirstOrDefault().index == 0)
                {
                    page.StateMachine.SendEvent(new ParamEvent<string>("hide2"));
                    _btnCtrl.CanBuy = false;
                }
                else
                {
                    page.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }

                ISpinResponse response = StateMachine.CurrentResponse;

                // Only the first button at index 1, together with scatter info on the response,
                // leads to the wheel update.
                if (response.ScatterInfo != null && BonusGame.BonusResponse.currentRound.selectedButtons?.FirstOrDefault().index == 1)
                {
                    List<Node> _wheelFsNode = new List<Node>();
                    // The grid is [row j 0..3, column i 0..7], filled from footer ids
                    // "txtBonus_{j}_{i}", with one "statesPart_{i}" node per column.
                    BitmapTextNode[,] _wheelFsTextsNode = new BitmapTextNode[4, 8];

                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            _wheelFsTextsNode[j, i] = hudNode.FindById<BitmapTextNode>(String.Format("txtBonus_{0}_{1}", j, i));
                        }

                        _wheelFsNode.Add(hudNode.FindById<Node>(String.Format("statesPart_{0}", i)));
                    }

                    Node _wheelNode = gameNode.FindById<Node>("statesParts");

                    // All eight parts are reset to "empty" first, so columns beyond the reserved
                    // count stay empty.
                    foreach (var node in _wheelFsNode)
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                    }

                    var reservedItems = response.SpecialSymbolGroups?.Where(x => x.Type == "ItemReserved").ToList();
                    if (reservedItems != null && reservedItems.Any() && BonusGame.BonusResponse.result.WinName != "NotEnoughBalance")
                    {
                        // The box controller takes the value of the first selected button.
                        _boxCtrl.CurrentBox = BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().value;

                        // Example: three reserved groups send "part_3" to the wheel. Columns 0 to
                        // 2 then get "bonus_{SymbolId}", and the text at [SymbolId, column] shows
                        // CollectCount. SymbolId must be 0 to 3 and there can be at most eight
                        // groups, or the grid or list index throws.
                        _wheelNode.StateMachine.SendEvent(new ParamEvent<string>(String.Format("part_{0}", reservedItems.Count())));
                        for (int i = 0; i < reservedItems.Count(); i++)
                        {
                            SpecialSymbolGroup item = reservedItems[i];
                            _wheelFsNode[i].StateMachine.SendEvent(new ParamEvent<string>(String.Format("bonus_{0}", item.SymbolId)));
                            _wheelFsTextsNode[item.SymbolId.Value, i].Text = item.CollectCount.ToString();
                        }
                    }
                }
            }

            // With no free-spin types configured, free-spin info is always added. Otherwise it is
            // added only when a selected button's type is in the list.
            if (_freeSpinTypes == null)
            {
                AddFreeSpinInfo();
            }
            else if (BonusGame.BonusResponse.currentRound.selectedButtons is { } selectedButtons)
            {
                var fsButton = selectedButtons?.FirstOrDefault(button => _freeSpinTypes.Contains(button.type));
                if (fsButton is { })
                {
                    AddFreeSpinInfo();
                }
            }

            // The scatter info is cleared before resuming, so the resumed machine sees the
            // response without it.
            StateMachine.CurrentResponse.ScatterInfo = null;
            StateMachine.Resume();
        }
    }
}
