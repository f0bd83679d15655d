/*
 * Builds a compensation popup from a set of gifts. Coins are shown in a text field, and each
 * booster gift gets its own item view placed in a numbered holder slot. Inside one marshalled
 * callback, SetBoosterState first picks a layout state from whether coins are present and how many
 * gifts there are. Each gift is then mapped by currency type to an item view that the view factory
 * creates, sets up and attaches to BoosterHolder_0, BoosterHolder_1 and so on. Filling stops once
 * four item views are placed.
 */
using System;
using System.Linq;

using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Compensations.UI
{
    public class DefaultMultiCompensationView : MultipleCompensationViewBase, ICompensationView
    {
        private readonly IViewFactory _viewFactory;

        public Vector2D ButtonPosition
        {
            get { return OkBtn.GetNodeCenter(); }
        }

        public DefaultMultiCompensationView(Node root, IViewFactory viewFactory) : base(root)
        {
            _viewFactory = viewFactory;
        }

        public void SetCompensation(SimpleCompensation gift)
        {
            // All the work runs in one callback, so the layout state is sent before any item is
            // attached to a holder.
            ContextMarshaller.Marshal(Game, () =>
            {
                SetBoosterState(gift);
            
                // index counts the holders filled so far. It grows only when a gift produced an
                // item, so coin gifts and unhandled currency types take no slot.
                var index = 0;
                foreach (var compensationGift in gift.Gifts)
                {
                    if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.XpBooster))
                    {
                        index = AddItemToHolder<CompensationXPItem>(compensationGift, index);
                    }
                    else if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.ContestBooster))
                    {
                        index = AddItemToHolder<CompensationCBItem>(compensationGift, index);
                    }
                    else if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.FreeSpins))
                    {
                        index = AddItemToHolder<CompensationFSItem>(compensationGift, index);
                    }
                    else if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.ChooseFreeSpins))
                    {
                        index = AddItemToHolder<CompensationFSItem>(compensationGift, index);
                    }
                    else if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.WheelSpins))
                    {
                        // Wheel spins choose their item from the gift's "round" parameter. "2"
                        // gives the mega item and "3" the epic item. Any other value, including
                        // the "1" used when the parameter is missing, gives the plain item.
                        var round = compensationGift.GetGiftParam("round", "1");
                        switch (round)
                        {
                            case "2":
                                index = AddItemToHolder<CompensationBWMegaItem>(compensationGift, index);
                                break;
                            case "3":
                                index = AddItemToHolder<CompensationBWEpicItem>(compensationGift, index);
                                break;
                            default:
                                index = AddItemToHolder<CompensationBWItem>(compensationGift, index);
                                break;
                        }
                    }

                    // The check runs after every gift. Once four items are placed, the remaining
                    // gifts are ignored, which matches the cap of four used for the layout state.
                    if (index >= 4) return;
                }
            });
        }

        /// <summary>
        /// Example: coins alone set the coin text and call WinStates_coins_Sync(false). Coins plus
        /// XP and free spins (3 gifts) send "booster_2_coins". Six gifts without coins send
        /// "booster_4". The count includes gifts that create no item, so the state can name more
        /// slots than get filled.
        /// </summary>
        private void SetBoosterState(SimpleCompensation gift)
        {
            if (gift.HasCurrency(CurrencyType.Coins) && gift.Gifts.Count == 1)
            {
                CompensationText.Text =
                    NumberFormatter.Format(
                        gift.Gifts.First(g => g.CurrencyType == EnumEx.GetDescription(CurrencyType.Coins)).Value);
                WinStates_coins_Sync(false);
                return;
            }
            if (gift.HasCurrency(CurrencyType.Coins))
            {
                CompensationText.Text =
                    NumberFormatter.Format(
                        gift.Gifts.First(g => g.CurrencyType == EnumEx.GetDescription(CurrencyType.Coins)).Value);
                WinStates.SendEvent(string.Format("booster_{0}_coins", Math.Min(4, gift.Gifts.Count - 1)));
                return;
            }
            
            WinStates.SendEvent(string.Format("booster_{0}", Math.Min(4, gift.Gifts.Count)));
        }

        /// <summary>
        /// Creates a T through the factory and initializes it before calling Setup. It then
        /// attaches the view under WinStates to the holder named after the index and returns the
        /// next index. For example, holderIndex 2 attaches to BoosterHolder_2 and returns 3.
        /// </summary>
        private int AddItemToHolder<T>(CompensationGift compensationGift, int holderIndex)
            where T : Node, ICompensationItem
        {
            var view = _viewFactory.CreateView<T>();
            view.Initialize();
            view.Setup(compensationGift);
            WinStates.FindById(string.Format("BoosterHolder_{0}", holderIndex)).AddChild(view);
            holderIndex++;
            return holderIndex;
        }

        /// <summary>
        /// Subscriptions made through ICompensationView are forwarded to the base view's
        /// OkBtnClicked event.
        /// </summary>
        event Action ICompensationView.OkBtnClicked
        {
            add { OkBtnClicked += value; }
            remove { OkBtnClicked -= value; }
        }

        /// <summary>
        /// Close subscriptions made through the interface go to the base view's CloseBtnClicked
        /// event.
        /// </summary>
        event Action ICompensationView.CloseBtnClicked
        {
            add { CloseBtnClicked += value; }
            remove { CloseBtnClicked -= value; }
        }
    }
}
