/*
 * Holds the latest HourlyBonusInfoDTO with its UpdateTime and raises HourlyBonusChanged. It has
 * awaitable calls to refresh, to collect with or without a reward, to fetch an advertisement
 * reward, and to buy a spin, which returns a PaymentStatus.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.HourlyBonus.Services
{
    public interface IHourlyBonusService : IRefreshSupport
    {
        Task Refresh();
        HourlyBonusInfoDTO Info { get; }
        DateTime UpdateTime { get; }
        event Action HourlyBonusChanged;
        Task<HourlyBonusInfoDTO> CollectHourlyBonus();
        Task<HourlyBonusInfoDTO> CollectHourlyBonusWithReward();
        Task<UpdatedUserDTO> GetAdvertisementReward();
        Task<PaymentStatus> PurchaseSpin();
    }
}
