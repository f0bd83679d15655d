/*
 * Contract for a headline piggy inbox item. It adds logo, sale, price and loyalty text nodes plus
 * five gift slots to IInBoxItemView, and FillValues fills them from a piggy bank info DTO
 * asynchronously.
 */
using System.Threading.Tasks;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Views
{
    public interface IHeadlinePiggyInboxView : IInBoxItemView
    {
        Node Gifts { get; }
        Node MultiplierFlagStatesLogo { get; }
        Node MaxedOutStates { get; }
        Node LogoTextStates { get; }
        Node SaleBadgeStates { get; }
        BitmapTextNode OldPriceText { get; }
        BitmapTextNode LoyaltyPointsText { get; }
        BitmapTextNode PriceText { get; }
        BitmapTextNode MultiplierFlagStatesLogomultiplierFlagText { get; }
        /// <summary>
        /// Slots 0 to 4 each group an Amount text, an ItemHolder node and a MultiplierFlagStates
        /// node. A sixth gift would need three new members.
        /// </summary>
        BitmapTextNode Amount_0 { get; }
        Node ItemHolder_0 { get; }
        Node MultiplierFlagStates_0 { get; }
        BitmapTextNode Amount_1 { get; }
        Node ItemHolder_1 { get; }
        Node MultiplierFlagStates_1 { get; }
        BitmapTextNode Amount_2 { get; }
        Node ItemHolder_2 { get; }
        Node MultiplierFlagStates_2 { get; }
        BitmapTextNode Amount_3 { get; }
        Node ItemHolder_3 { get; }
        Node MultiplierFlagStates_3 { get; }
        BitmapTextNode Amount_4 { get; }
        Node ItemHolder_4 { get; }
        Node MultiplierFlagStates_4 { get; }
        Task FillValues(HeadlinePiggyBankInfoDTO piggyDto);
    }
}
