/*
 * Extends ISlotsApiService with read-only access to the current bonus rounds and to the current
 * spin response, each typed by its spec group or additional data.
 */
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace SlotTestEngine
{
    public interface IPredefinedSlotApiService : ISlotsApiService
    {
        List<BonusInfo> CurrentBonusRoundsList { get; }

        SpinResult<BaseSpecGroup> CurrentResponseFirstResponse { get; }
        SpinResult<BaseSpecGroup> CurrentResponse { get; }

        SpinResult<BaseSpecGroup> CurrentResponseBase { get; }
        SpinResult<CollapsingSpecGroup> CurrentResponseCollapsing { get; }
        SpinResult<PokerWinLinesAdditionalData> CurrentResponsePoker { get; }
    }
}
