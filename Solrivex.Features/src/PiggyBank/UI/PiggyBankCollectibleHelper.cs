/*
 * Fills a piggy bank view with its collectible rewards. Each reward is placed as a compact
 * universal item in a numbered gift holder, in a holder dedicated to its currency type, or in the
 * next free generic holder. Two counters track generic holders used and dedicated holders shown,
 * and they drive state-machine events that reveal the matching number of slots. The counters are
 * never reset, so a second setup on the same instance continues from the earlier counts.
 * Free-spins rewards tied to a machine fall back to machine icons, whose resources
 * DownloadRequiredResources can fetch ahead of time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.UI
{
    public class PiggyBankCollectibleHelper
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PiggyBankController");
        private readonly Node _piggyBankView;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IPiggyBankResourceLoader _piggyBankResourceLoader;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// The "gifts" node is looked up once; it receives gifts_N events as generic holders are
        /// handed out.
        /// </summary>
        private readonly Node _extraPurchaseCountNode;
        /// <summary>
        /// Five entries are looked up by the ids giftHolder_0 to giftHolder_4; an entry is null
        /// when the view lacks that id.
        /// </summary>
        private readonly Node[] _extraPurchaseItemHolders;
        /// <summary>
        /// Index of the next unused generic holder; it only ever increases.
        /// </summary>
        private int _extraPurchaseItemsCount;
        /// <summary>
        /// Pre-incremented before use, so the first dedicated holder sends show_extraHolder_1.
        /// </summary>
        private int _dedicatedHoldersUsedCount;
        public List<IExtraPurchaseIconCreator> ExtraPurchaseIconCreators { get; }

        public PiggyBankCollectibleHelper(Node piggyBankView, IBundleItemParameterHelper parameterHelper, 
            IPiggyBankResourceLoader piggyBankResourceLoader, IDefaultSceneLoaderConfiguration defaultSceneLoader,
            ILobbyArenaHolder lobbyArenaHolder, IGameIconProvider gameIconProvider, IViewFactory viewFactory,
            IFeatureFactory featureFactory, ILifetimeScope lifetimeScope)
        {
            _piggyBankView = piggyBankView;
            _parameterHelper = parameterHelper;
            _piggyBankResourceLoader = piggyBankResourceLoader;
            _defaultSceneLoader = defaultSceneLoader;
            _lobbyArenaHolder = lobbyArenaHolder;
            _gameIconProvider = gameIconProvider;
            _viewFactory = viewFactory;
            _extraPurchaseCountNode = _piggyBankView.FindById("gifts");
            _extraPurchaseItemHolders = Enumerable.Range(0, 5).Select(i => _piggyBankView.FindById($"giftHolder_{i}"))
                .ToArray();
            // Each feature's ExtraPurchaseIconCreator is resolved from the lifetime scope. Cast
            // throws here if a resolved object does not implement IExtraPurchaseIconCreator.
            ExtraPurchaseIconCreators = featureFactory.GetFeatures().Where(e => e.ExtraPurchaseIconCreator != null)
                .Select(p => lifetimeScope.Resolve(p.ExtraPurchaseIconCreator))
                .Cast<IExtraPurchaseIconCreator>().ToList();
        }

        /// <summary>
        /// Inbox mode differs from popup mode only in marking free-spins collectibles as not
        /// collected.
        /// </summary>
        public void SetupCollectiblesInbox(PiggyBankInfoDTO piggyBank) => SetupCollectibles(piggyBank, true);

        public void SetupCollectiblesPopup(PiggyBankInfoDTO piggyBank) => SetupCollectibles(piggyBank, false);

        private void SetupCollectibles(PiggyBankInfoDTO piggyBank, bool isFromInbox)
        {
            // A null state, a null list or an empty list leaves the view untouched.
            if (piggyBank.State?.Collectibles == null || piggyBank.State.Collectibles.Count == 0)
            {
                return;
            }

            // Counts collectibles that have a dedicated holder so that universal items are indexed
            // only among the rest. Example: for [A with a dedicated holder, B, C], B gets index
            // 1-1=0 and C gets index 2-1=1.
            var universalItemCounter = 0;
            for (var i = 0; i < piggyBank.State.Collectibles.Count; i++)
            {
                var collectible = piggyBank.State.Collectibles[i];
                
                var giftsNode = GetGiftsNode();
                var dedicatedHolder = giftsNode?.FindById($"{collectible.CurrencyType}_extraHolder");
                if (dedicatedHolder != null) universalItemCounter += 1;
                // If the universal item is placed, this collectible is finished. Otherwise it
                // falls through to the regular view path.
                if (dedicatedHolder == null && TryToSetupUniversalItem(collectible, i - universalItemCounter)) continue;
                
                var isFreeSpins = collectible.CurrencyType == "machine_free_spins" || collectible.CurrencyType == "buy_feature_fs";
                // Only free spins shown from the inbox are marked as not collected; every other
                // case passes true.
                var isCollected = !(isFromInbox && isFreeSpins);
                var collectibleView = CollectibleResourceLoader.GetCollectibleView(piggyBank, _piggyBankResourceLoader, 
                    _parameterHelper, "piggyBank.collectibleItem", collectible, isCollected);

                var collectibleParameters = _parameterHelper.TryExtractParamsFromJson(collectible.CurrencyParams);

                // When no collectible scene exists for free spins, the machine named by machine_id
                // or machineId supplies the icon, with the generic free-spins popup view as the
                // last fallback.
                if (collectibleView == null && isFreeSpins)
                {
                    var machineIdParam = collectibleParameters.FirstOrDefault(p => p.Key == "machine_id" || p.Key == "machineId");
                    var machineId = machineIdParam?.Value;
                    var machine = machineId != null ? _lobbyArenaHolder.GetMachineById(machineId) : null;
                    if (machine != null)
                    {
                        collectibleView = _gameIconProvider.TryGetMachineItem(machine, $"{collectible.CurrencyType}.scene") ??
                                _viewFactory.CreateView<PopupsPersonalOffermachine_free_spinsViewBase>();
                    }
                }

                // Without a view the collectible is skipped, along with any extra parameter items
                // below.
                if (collectibleView == null) continue;

                collectibleView.Initialize();
                _parameterHelper.SetCollectibleItem(collectible.CurrencyType, collectibleView, collectible, isCollected);
                // When no holder is left, the view is deinitialized and dropped, but the parameter
                // items below are still tried.
                if (!AddCollectible(collectible, collectibleView))
                {
                    collectibleView.Deinitialize();
                }
                
                if (collectible.CurrencyParams == null) continue;
                // Each parameter may have its own scene named type_key, for example
                // machine_free_spins_machine_id. Parameters without such a scene are ignored.
                foreach (var param in collectibleParameters)
                {
                    Node extraPurchaseView = null;
                    var extraPurchaseItemType = collectible.CurrencyType + "_" + param.Key;
                    extraPurchaseView = _piggyBankResourceLoader.CreateItemBySceneName(piggyBank,
                        extraPurchaseItemType, "piggyBank.collectibleItem", extraPurchaseItemType);
                    
                    if (extraPurchaseView == null) continue;
                    
                    extraPurchaseView.Initialize();

                    // The parameter's value is bound under the name "value". Each extra item
                    // consumes another holder slot, just like a collectible.
                    _parameterHelper.SetupExtraPurchaseParameter(extraPurchaseItemType, extraPurchaseView, param, "value");
                    if (!AddCollectible(collectible, extraPurchaseView))
                    {
                        extraPurchaseView.Deinitialize();
                    }
                }
            }
        }

        private Node GetGiftsNode() => _piggyBankView.FindById("gifts");

        private bool AddCollectible(PiggyBankCollectibleStateDTO collectible, Node collectibleView)
        {
            var collectibleHolder = GetNextCollectibleHolder(collectible.CurrencyType);
            if (collectibleHolder == null)
            {
                return false;
            } 

            collectibleHolder.AddChild(collectibleView);
            return true;
        }

        /// <summary>
        /// A dedicated holder is used only when the view also has an extraHolderStates node. It is
        /// returned for every item of that type, and each call raises the shown count. Otherwise
        /// the next generic holder is taken: with two already used, index 2 is returned and gifts_3
        /// is sent.
        /// </summary>
        public Node GetNextCollectibleHolder(string itemType)
        {
            var dedicatedHolder = _piggyBankView.FindById($"{itemType}_extraHolder");
            var extraHolderStatesView = _piggyBankView.FindById("extraHolderStates");
            if (dedicatedHolder != null && extraHolderStatesView != null)
            {
                extraHolderStatesView.SendEventIfNeeded($"show_extraHolder_{++_dedicatedHoldersUsedCount}");
                return dedicatedHolder;
            }

            if (_extraPurchaseItemHolders.Length > _extraPurchaseItemsCount)
            {
                var holder = _extraPurchaseItemHolders[_extraPurchaseItemsCount];
                // A null holder at the current index is not skipped. The counter stays where it
                // is, so every later request also returns null.
                if (holder != null)
                {
                    _extraPurchaseCountNode?.StateMachine?.SendEvent(new ParamEvent<string>($"gifts_{_extraPurchaseItemsCount + 1}"));
                    return _extraPurchaseItemHolders[_extraPurchaseItemsCount++];
                }
            }
            return null;
        }

        private bool TryToSetupUniversalItem(PiggyBankCollectibleStateDTO collectible, int collectibleIndex)
        {
            // The gift holder must contain an amount text node. Without one, the collectible takes
            // the regular path.
            var amountNode = GetAmountNode(collectibleIndex);
            if (amountNode == null) return false;

            // The scene is chosen by currency type under universal_item_cut. A failure is logged
            // and also falls back to the regular path.
            var universalItem = _defaultSceneLoader.LoadDefaultScene("universal_item_cut", collectible.CurrencyType);
            if (universalItem == null)
            {
                Log.Error("Couldn't create UniversalItem where type == " + collectible.CurrencyType);
                return false;
            }

            universalItem.Initialize();
            _parameterHelper.SetCollectibleItem(collectible.CurrencyType, universalItem, collectible, true);
            var numText = _parameterHelper.GetCountText(collectible);
            amountNode.Text = numText;

            var giftHolderNode = GetGiftHolder(collectibleIndex);
            // This holder is non-null here because GetAmountNode already found a child inside it.
            giftHolderNode.AddChild(universalItem);

            var giftsNode = GetGiftsNode();
            // N is one more than the index, so index 0 reveals one slot.
            giftsNode.SendEventIfNeeded($"gifts_{collectibleIndex + 1}");

            return true;
        }

        private BitmapTextNode GetAmountNode(int collectibleIndex)
        {
            var giftHolderNode = GetGiftHolder(collectibleIndex);
            var amountNode = giftHolderNode?.FindById<BitmapTextNode>("amount");
            return amountNode;
        }

        private Node GetGiftHolder(int collectibleIndex)
        {
            var giftsNode = GetGiftsNode();
            return giftsNode?.FindById($"giftHolder_{collectibleIndex}");
        }

        public async Task DownloadRequiredResources(PiggyBankInfoDTO piggyBank)
        {
            // Same early exit as setup: there is nothing to fetch without collectibles.
            if (piggyBank.State?.Collectibles == null || !piggyBank.State.Collectibles.Any())
            {
                return;
            }

            var taskList = new List<Task>();
            foreach (var collectible in piggyBank.State.Collectibles)
            {
                var isFreeSpins = collectible.CurrencyType == "machine_free_spins" || collectible.CurrencyType == "buy_feature_fs";
                if (isFreeSpins)
                {
                    var collectibleParameters = _parameterHelper.TryExtractParamsFromJson(collectible.CurrencyParams);
                    var machineIdParam = collectibleParameters.FirstOrDefault(p => p.Key == "machine_id" || p.Key == "machineId");
                    var machineId = machineIdParam?.Value;
                    var machine = machineId != null ? _lobbyArenaHolder.GetMachineById(machineId) : null;
                    // Only free-spins collectibles with a known machine queue downloads. These are
                    // the square icon and the free-spins machine scene, which the setup fallback
                    // later reads.
                    if (machine != null)
                    {
                        taskList.Add(_gameIconProvider.GetIconNodeBySize(machine, "1x1"));
                        taskList.Add(_gameIconProvider.GetMachineItems(machine, "machine_free_spins.scene"));
                    }
                }
            }

            // All downloads run concurrently. A fault surfaces here only after every task has
            // finished.
            await Task.WhenAll(taskList).ConfigureAwait(false);
        }
    }
}
