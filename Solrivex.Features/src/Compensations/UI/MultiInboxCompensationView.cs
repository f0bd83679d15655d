/*
 * Fills a multi-gift inbox popup from a compensation. Each non-coin gift gets its own item view,
 * placed into numbered booster holders, and the popup's state machine is then switched to a state
 * named after how many items were placed and whether coins are present. Free-spins gifts also get
 * a machine icon and a name state chosen by whether their parameters mark a free respin. The work
 * runs on the game's context after Gift is set, and the events the inbox interface needs are
 * routed to the base view's OK, close and info events.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MetroLog;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Inapps.UI;
using Pulse;
using Pulse.Scene;
using Pulse.Utils;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.BaseViews.Popups;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Compensations.UI
{
    public class MultiInboxCompensationView : PopupsCompensationMultipleCompensationInboxDynamicViewBase, IInboxCompensationView
    {
        private const string FreeRespinName = "freeRespin";

        private readonly ICompensationResourceLoader _compensationResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IMachineIconResourceLoader _machineIconResourceLoader;

        public bool IsDefault { get; set; } = false;

        public MultiInboxCompensationView(Node root,
            ICompensationResourceLoader compensationResourceLoader,
            IBundleItemParameterHelper parameterHelper,
            IMachineIconResourceLoader machineIconResourceLoader) : base(root)
        {
            _compensationResourceLoader = compensationResourceLoader;
            _parameterHelper = parameterHelper;
            _machineIconResourceLoader = machineIconResourceLoader;
        }

        public Vector2D ButtonPosition => OkBtn.GetNodeCenter();

        /// <summary>
        /// Hides the base ButtonClicked and forwards subscriptions to the base OK event, so callers
        /// using the interface receive OK clicks.
        /// </summary>
        public new event System.Action ButtonClicked
        {
            add { base.OkBtnClicked += value; }
            remove { base.OkBtnClicked -= value; }
        }
        public int Priority { get; set; }

        private SimpleCompensationDTO _gift;

        public SimpleCompensationDTO Gift
        {
            get { return _gift; }
            set
            {
                _gift = value;
                // The setter returns at once while item views load asynchronously on the game
                // context, so the popup can be visible before its items appear.
                ContextMarshaller.Marshal(Game, async () =>
                {
                    var holderIndex = 0;
                    // Coin gifts are skipped here because SetBoosterState shows their amount in
                    // the text field instead of a holder.
                    foreach (var compensationGift in from g in _gift.Gifts
                        where g.CurrencyType != CurrencyType.Coins.GetDescription()
                        select g)
                    {
                        holderIndex = await AddItemToHolder(_gift, compensationGift, holderIndex);
                    }

                    // holderIndex is the value returned by the last AddItemToHolder call and
                    // serves as the item count in the state name.
                    SetBoosterState(_gift, holderIndex);
                });
            }
        }

        private void SetBoosterState(SimpleCompensationDTO gift, int itemsToDisplay)
        {
            // For example, a compensation with only coins shows the amount and syncs the coins
            // state; coins plus two placed boosters send booster_2_coins; two boosters without
            // coins send booster_2.
            if (gift.HasCurrency(CurrencyType.Coins) && gift.Gifts.Count == 1)
            {
                CompensationText.Text = NumberFormatter.Format(gift.Gifts.First(g => g.CurrencyType == CurrencyType.Coins.GetDescription()).Value);
                WinStates_coins_Sync(false);
            }
            else if (gift.HasCurrency(CurrencyType.Coins))
            {
                CompensationText.Text = NumberFormatter.Format(gift.Gifts.First(g => g.CurrencyType == CurrencyType.Coins.GetDescription()).Value);
                WinStates.SendEvent($"booster_{itemsToDisplay}_coins");
            }
            else
            {
                WinStates.SendEvent($"booster_{itemsToDisplay}");
            }

        }

        /// <summary>
        /// Places one gift's item view into BoosterHolder_{holderIndex} and returns the index for
        /// the next gift. A missing holder or a null view leaves the index unchanged, so the next
        /// gift tries the same holder.
        /// </summary>
        private async Task<int> AddItemToHolder(SimpleCompensationDTO compensation, CompensationGiftDTO compensationGift, int holderIndex)
        {
            
            var itemHolder = WinStates.FindById($"BoosterHolder_{holderIndex}");
            
            if (itemHolder == null)
            {
                return holderIndex;
            }

            var view = await _compensationResourceLoader.GetBundleItemView(compensation, compensationGift).ConfigureAwait(false);
            if (view == null) return holderIndex;

            view.Initialize();

            if (compensationGift.CurrencyType == CurrencyType.FreeSpins.GetDescription())
            {
                var currencyParamsCollection = _parameterHelper.TryExtractParamsFromJson(compensationGift.CurrencyParams);
                await SetupMachineFreeSpins(compensationGift, view, currencyParamsCollection).ConfigureAwait(false);
            }

            // Parameters are applied after the free-spins setup, once the view has been
            // initialised and before it is attached.
            _parameterHelper.SetCompensationItem(view, compensationGift);

            // The child is attached on the game context. The returned index advances only through
            // the increment made inside this callback.
            ContextMarshaller.Marshal(Game, () =>
            {
                itemHolder.AddChild(view);
                holderIndex++;
            });
            return holderIndex;
        }

        /// <summary>
        /// Returns early when the view has no MachineIconHolder. Otherwise it sends the freeRespin
        /// or default name state and, once the icon has loaded, attaches it on the game context; a
        /// null icon leaves the holder empty.
        /// </summary>
        private async Task SetupMachineFreeSpins(CompensationGiftDTO compensationGift, Node itemView, List<MapEntryStringValueDTO> currencyParamsCollection)
        {
            var machineIconHolder = itemView.FindById("MachineIconHolder");
            if (machineIconHolder == null) return;
            var nameNode = itemView.FindById("name");
            var isFreeResping = IsFreeRespin(currencyParamsCollection);
            nameNode.SendEventIfNeeded(isFreeResping ? FreeRespinName : "default");
            var machineIconNode = await _machineIconResourceLoader.CreateMachineIcon(compensationGift.CurrencyParams).ConfigureAwait(false);
            if (machineIconNode != null)
            {
                ContextMarshaller.MarshalAsync(Game, () => machineIconHolder.AddChild(machineIconNode));
            }    
        }

        /// <summary>
        /// Matches any parameter whose value equals freeRespin, whatever its key.
        /// </summary>
        private bool IsFreeRespin(List<MapEntryStringValueDTO> paramCollection)
        {
            return paramCollection.Any(p => p.Value == FreeRespinName);
        }

        /// <summary>
        /// The close and info events are implemented explicitly and forward to the base view's
        /// events, so they are reachable only through IInboxCompensationView.
        /// </summary>
        event System.Action IInboxCompensationView.CloseBtnClicked
        {
            add { base.CloseBtnClicked += value; }
            remove { base.CloseBtnClicked -= value; }
        }

        event System.Action IInboxCompensationView.InfoBtnClicked
        {
            add { base.InfoBtnClicked += value; }
            remove { base.InfoBtnClicked -= value; }
        }
    }
}
