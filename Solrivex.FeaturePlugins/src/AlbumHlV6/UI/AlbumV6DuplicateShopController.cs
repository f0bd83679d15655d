/*
 * Fills the duplicate shop's six items from the album manager's state, sorted by prize id, and
 * enables each buy button only when the duplicate balance covers that prize's cost. OnInitialize
 * wires the close button and one buy handler per item, reports the popup as shown, draws the
 * prizes and marks the shop's tutorial step done when needed. A buy asks the manager to collect
 * the prize by its id, invokes the operation's BalanceChanged callback when a result comes back
 * and redraws everything from the updated state. The _busy flag blocks a second buy and any close
 * while a collect request is pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Network.Api.Album.Dto;
using Solrivex.Shared.Utils;
using Pulse;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    /// <summary>
    /// Lists the duplicate prizes in the order of their ids, each with its cost in duplicates; a
    /// prize can be taken while the duplicate balance covers its cost. Opening the shop completes
    /// its tutorial step.
    /// </summary>
    public class AlbumV6DuplicateShopController : OperationControllerBase<AlbumV6DuplicateShopOperation, AlbumV6DuplicateShopView>
    {
        /// <summary>
        /// The key under which the manager tracks whether the shop's tutorial step has been shown.
        /// </summary>
        private const string TutorialStep = "duplicateShopStep";

        private readonly IAlbumV6Manager _albumManager;
        private readonly IAlbumV6ClientEvents _albumClientEvents;

        /// <summary>
        /// Sorted prize ids and prizes; view item i shows entry i, and its Key is the id sent to
        /// CollectDuplicatePrize.
        /// </summary>
        private List<KeyValuePair<int, DuplicatePrizeItemDTO>> _prizes = new List<KeyValuePair<int, DuplicatePrizeItemDTO>>();
        /// <summary>
        /// Set while a collect request is pending; Close and BuyClicked return early while it is
        /// set.
        /// </summary>
        private bool _busy;

        public AlbumV6DuplicateShopController(AlbumV6DuplicateShopView view, AlbumV6DuplicateShopOperation operation,
            IAlbumV6Manager albumManager, IAlbumV6ClientEvents albumClientEvents) : base(view, operation)
        {
            _albumManager = albumManager;
            _albumClientEvents = albumClientEvents;
        }

        protected override void OnInitialize()
        {
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            var subscribe = View.BuyClickedSubscribers;
            var unsubscribe = View.BuyClickedUnsubscribers;
            for (var i = 0; i < AlbumV6DuplicateShopView.ItemsCount; i++)
            {
                // The for variable is shared across iterations, so without this copy every handler
                // would capture its final value, 6, and no click would match a prize.
                var item = i;
                SetupEventHandler(subscribe[i], unsubscribe[i], () => BuyClicked(item));
            }

            _albumClientEvents.PopupEvent(AlbumV6PopupName.DuplicateShop, AlbumV6PopupEventValue.Displayed);
            ShowPrizes();
            if (_albumManager.IsTutorialNeeded(TutorialStep))
            {
                // The returned task is not awaited, so initialization does not wait for the step
                // to be saved.
                _albumManager.SetTutorialCompleted(TutorialStep).ConfigureAwait(false);
            }
        }

        public void Close()
        {
            // A close or back key during a pending buy, or after the operation completed, does
            // nothing.
            if (_busy || Operation.IsCompleted)
                return;
            _albumClientEvents.PopupEvent(AlbumV6PopupName.DuplicateShop, AlbumV6PopupEventValue.Closed);
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Falls back to 0 when the state or its duplicate info is missing, which disables every
        /// buy button.
        /// </summary>
        private int Balance => _albumManager.State?.DuplicateInfo?.StoreBalance ?? 0;

        /// <summary>
        /// Items past the last prize are hidden; an item whose cost the balance does not cover has
        /// its button disabled.
        /// </summary>
        private void ShowPrizes()
        {
            // The state and balance are read on the calling thread and captured; only the node
            // updates run on the game's context.
            var rewards = _albumManager.State?.DuplicateInfo?.StoreReward;
            _prizes = rewards?.OrderBy(p => p.Key).ToList() ?? new List<KeyValuePair<int, DuplicatePrizeItemDTO>>();
            var balance = Balance;

            ContextMarshaller.Marshal(View.Game, () =>
            {
                View.PackCount.Text = NumberFormatter.Format(balance);
                if (_prizes.Count == 0)
                {
                    View.Modes_empty_popup();
                    return;
                }

                View.Modes_show();
                var buttons = View.BuyButtons;
                var costs = View.CostTexts;
                for (var i = 0; i < AlbumV6DuplicateShopView.ItemsCount; i++)
                {
                    if (i >= _prizes.Count)
                    {
                        View.TextStates[i].SendEvent("hide_text");
                        View.IconStates[i].SendEvent("hide_icon");
                        buttons[i].Visible = buttons[i].Active = false;
                        continue;
                    }

                    var prize = _prizes[i].Value;
                    var cost = prize.Cost.GetValueOrDefault();
                    costs[i].Text = NumberFormatter.Format(cost);
                    View.BuyTextStates[i].SendEvent("diamonds");
                    ShowPrize(i, prize);
                    buttons[i].Visible = buttons[i].Active = true;
                    // "dis" disables an item the balance cannot pay for, e.g. a balance of 40
                    // against a cost of 50.
                    buttons[i].SendEvent(balance >= cost ? "up" : "dis");
                }
            });
        }

        /// <summary>
        /// A pack prize is named after the pack type, like "PACK_3"; joker, card and coin prizes
        /// are told apart by their type name.
        /// </summary>
        private void ShowPrize(int item, DuplicatePrizeItemDTO prize)
        {
            var type = prize.PrizeType ?? "";
            var texts = View.PrizeTexts(item);
            var many = prize.Count > 1;
            string textState;
            string iconState;
            // Cast to nullable so FirstOrDefault gives null when no pack type matches, rather than
            // the enum's default value.
            var packType = Enum.GetValues(typeof(AlbumV6PackType)).Cast<AlbumV6PackType>()
                .Select(p => (AlbumV6PackType?)p).FirstOrDefault(p => p.Value.GetDescription() == type);
            if (packType != null)
            {
                textState = many ? "packs" : "pack";
                // The icon state uses the underlying value plus one, so a pack type with value 0
                // shows "pack_1".
                iconState = "pack_" + ((int)packType.Value + 1);
            }
            else if (type.IndexOf("joker", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                textState = "joker";
                iconState = "joker";
            }
            else if (type.IndexOf("card", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                textState = many ? "cards" : "card";
                iconState = "hide_icon";
            }
            else
            {
                textState = "coins";
                iconState = "gold";
            }

            // The text state selects the matching node from PrizeTexts, since each state shows a
            // different text node.
            texts[textState].Text = textState == "coins" ? prize.Count.FormatCoinsShort2() : NumberFormatter.Format(prize.Count);
            View.TextStates[item].SendEvent(textState);
            View.IconStates[item].SendEvent(iconState);
        }

        private async Task BuyClicked(int item)
        {
            // The checks are repeated here because a click can arrive while a request is pending
            // or after the list or balance has changed.
            if (_busy || item >= _prizes.Count || Balance < _prizes[item].Value.Cost.GetValueOrDefault())
                return;

            _busy = true;
            try
            {
                var result = await _albumManager.CollectDuplicatePrize(_prizes[item].Key).ConfigureAwait(false);
                // A null result means nothing was collected, so neither the Collected event nor
                // BalanceChanged runs.
                if (result != null)
                {
                    _albumClientEvents.PopupEvent(AlbumV6PopupName.DuplicateShop, AlbumV6PopupEventValue.Collected, _prizes[item].Value.PrizeType);
                    Operation.BalanceChanged?.Invoke();
                }
            }
            finally
            {
                // Cleared even when the request throws, so the shop stays usable and can be
                // closed; the exception still propagates, skipping the redraw below.
                _busy = false;
            }

            // Redraws from the manager's state, so the balance and button states reflect the prize
            // just taken.
            ShowPrizes();
        }
    }
}
