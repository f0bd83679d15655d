/*
 * Holds the daily shop gift info and refreshes it. Collects the gift with or without the Rv
 * multiplier, returning the updated user, and accepts daily reward bonus updates.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Shop.Services
{
    public interface IShopGiftService
    {
        DailyUserRewardInfoDTO ShopGiftInfo { get; }

        Task Refresh();
        Task<UpdatedUserDTO> CollectShopGift(bool useRvMultiplier);
        void UpdateDailyRewardBonuses(DailyRewardBonusesDTO response);
    }
}
