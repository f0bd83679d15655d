/*
 * Builds inbox entries for RubyRush reward compensations. If neither a custom scene nor the
 * resource bundle is available, it returns an empty list. Otherwise it keeps compensations holding
 * exactly one "ruby_rush_reward" gift and builds one view per compensation, using the custom scene
 * when it is loaded and a factory view otherwise. Each view gets a booster scene and an amount
 * label, and free-spin gifts also get a booster state and a machine icon. Scene graph additions go
 * through ContextMarshaller on the view's Game.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Solrivex.FeaturePlugins.RubyRush.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.Inbox
{
    internal class RubyRushInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private const string FreeRespinName = "freeRespin";
        private const string MachineIdName = "machine_id";

        private readonly IRubyRushManager _featureManager;
        private readonly IViewFactory _viewFactory;
        private readonly ICompensationHolder _compensationHolder;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IRubyRushResourceLoader _rubyRushResourceLoader;
        private readonly IMachineIconResourceLoader _machineIconResourceLoader;

        public RubyRushInboxItemViewConfiguration(IRubyRushManager featureManager, IViewFactory viewFactory, ICompensationHolder compensationHolder,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration, ILobbyArenaHolder lobbyArenaHolder, IGameIconProvider gameIconProvider,
            IBundleItemParameterHelper bundleItemParameterHelper, IRubyRushResourceLoader rubyRushResourceLoader, IMachineIconResourceLoader machineIconResourceLoader)
        {
            _featureManager = featureManager;
            _viewFactory = viewFactory;
            _compensationHolder = compensationHolder;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _lobbyArenaHolder = lobbyArenaHolder;
            _gameIconProvider = gameIconProvider;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _rubyRushResourceLoader = rubyRushResourceLoader;
            _machineIconResourceLoader = machineIconResourceLoader;
        }

        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            List<IInBoxItemView> inboxItems = new List<IInBoxItemView>();

            // The result is checked once and passed down, so every item in this call uses the same
            // choice between the custom scene and the factory view.
            bool customSceneIsLoaded = _rubyRushResourceLoader.CustomSceneExists();

            // Either source is enough: a loaded custom scene or a ready resource bundle. With
            // neither, the inbox gets no RubyRush items.
            if (!customSceneIsLoaded && !_featureManager.IsResourceBundleReady)
            {
                return inboxItems;
            }

            List<IInBoxItemView> compensationInboxItems = await CreateCompensationItems(customSceneIsLoaded).ConfigureAwait(false);
            if (compensationInboxItems.Count > 0)
            {
                inboxItems.AddRange(compensationInboxItems);
            }

            return inboxItems;
        }

        private async Task<List<IInBoxItemView>> CreateCompensationItems(bool customSceneIsLoaded)
        {
            List<IInBoxItemView> inboxItems = new List<IInBoxItemView>();

            // Compensations with null gifts, no gifts, or more than one gift are excluded. For
            // example, two gifts are excluded even when the first is a ruby_rush_reward.
            // CreateCompensationItem relies on this filter when it reads Gifts[0].
            List<SimpleCompensationDTO> compensations = _compensationHolder.GetAvailableCompensations().Where(p => p.Gifts != null && p.Gifts.Count == 1 && p.Gifts[0].BonusType == "ruby_rush_reward").ToList();

            // Items are built one after another, each awaited, so the list keeps the holder's
            // order.
            foreach (SimpleCompensationDTO compensation in compensations)
            {
                RubyRushInboxCompensationItemView compensationItemInbox = await CreateCompensationItem(compensation, customSceneIsLoaded).ConfigureAwait(false);
                inboxItems.Add(compensationItemInbox);
            }

            return inboxItems;
        }

        private async Task<RubyRushInboxCompensationItemView> CreateCompensationItem(SimpleCompensationDTO compensation, bool customSceneIsLoaded)
        {
            RubyRushInboxCompensationItemView itemView = CreateCompensationItemView(customSceneIsLoaded);
            // The view is initialized before its fields and child nodes are filled in.
            itemView.Initialize();

            itemView.Gift = compensation;
            CompensationGiftDTO gift = compensation.Gifts[0];
            string currencyType = gift.CurrencyType;

            // The parsed parameters are used twice: to configure the booster scene and to detect a
            // free respin.
            List<MapEntryStringValueDTO> paramCollection = _bundleItemParameterHelper.TryExtractParamsFromJson(gift.CurrencyParams, false);

            // The booster scene is looked up by the "universal_item" key and the gift's currency
            // type. If it is null, the booster holder stays empty but the item is still built.
            Node view = _defaultSceneLoaderConfiguration.LoadDefaultScene("universal_item", currencyType);
            if (view != null)
            {
                view.Initialize();
                _bundleItemParameterHelper.SetupParameters(gift.CurrencyType, view, paramCollection, false);
                // Continuations after ConfigureAwait(false) may run away from the game's context,
                // so the child is attached through ContextMarshaller.
                ContextMarshaller.Marshal(itemView.Game, () => itemView.BoosterHolder.AddChild(view));
            }

            // Both amount labels show the same formatted gift value.
            itemView.Amount.Text = NumberFormatter.Format(gift.Value);
            itemView.AmountFS.Text = NumberFormatter.Format(gift.Value);

            // Only FreeSpins gifts switch the booster state and load a machine icon. Other
            // currencies keep the view's default state.
            if (gift.CurrencyType == EnumEx.GetDescription(CurrencyType.FreeSpins))
            {
                if (IsFreeRespin(paramCollection))
                {
                    itemView.boosterStates_freeRespin();
                }
                else
                {
                    itemView.boosterStates_freeSpins();
                }

                // The icon is built from the raw CurrencyParams JSON. A null result leaves the
                // machine icon holder empty.
                Node machineIconNode = await _machineIconResourceLoader.CreateMachineIcon(gift.CurrencyParams, false).ConfigureAwait(false);
                if (machineIconNode != null)
                {
                    ContextMarshaller.Marshal(itemView.Game, () => itemView.MachineIconHolder.AddChild(machineIconNode));
                }
            }
            return itemView;
        }

        private RubyRushInboxCompensationItemView CreateCompensationItemView(bool customSceneIsLoaded)
        {
            RubyRushInboxCompensationItemView itemView = null;

            if (customSceneIsLoaded)
            {
                itemView = _rubyRushResourceLoader.CreateCustomScene<RubyRushInboxCompensationItemView>("sceneInbox.scene");
            }

            // The factory view is used when no custom scene is loaded and also when loading the
            // custom scene returns null.
            return itemView ?? _viewFactory.CreateView<RubyRushInboxCompensationItemView>();
        }

        private bool IsFreeRespin(List<MapEntryStringValueDTO> paramCollection)
        {
            // Any parameter whose value is "freeRespin" marks a free respin, whatever its key.
            return paramCollection.Any(p => p.Value == FreeRespinName);
        }
    }
}
