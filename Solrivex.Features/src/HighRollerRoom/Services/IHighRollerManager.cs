/*
 * Exposes the high roller room state as a HighRollerConfigResponse, separate checks by real tier,
 * balance, age, access flag and minimum level, and three broader availability flags. It also has
 * settable tooltip and welcome popup flags, an awaitable Refresh, and the
 * HighRollerEnabledByBalance event.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Highroller.Dto;

namespace Solrivex.Features.HighRollerRoom.Services
{
    public interface IHighRollerManager
    {
        bool Enabled { get; }
        HighRollerConfigResponse State { get; }

        bool IsRoomDisabledByRealTier { get; }

        bool IsRoomDisabledByBalance { get; }

        bool IsRoomAvailableByAge { get; }

        bool IsRoomAvailableByHrrAccessOpen { get; }

        bool IsRoomAvailableByMinLevel { get; }

        bool NeedUnlockedByBalanceTooltip { get; set; }

        bool NeedWelcomePopup { get; set; }

        bool IsHighRollerRoomAvailableByPermanentCriteria { get; }

        bool IsHighRollerRoomAvailableWithoutLevel { get; }

        bool IsHighRollerRoomAvailable { get; }

        Task Refresh();

        void WelcomePopupShowed();

        void HighRollerRoomEntered();

        /// <summary>
        /// The tooltip count is read and written through a pair of methods rather than a property.
        /// </summary>
        int GetShownTooltipCount();

        void SetShownTooltipCount(int count);

        event Action HighRollerEnabledByBalance;
    }
}
