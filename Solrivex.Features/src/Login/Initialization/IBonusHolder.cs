/*
 * A refreshable holder of mega bonus wheel data, its refresh time and enabled flag, with a setter,
 * a daily bonus reset and an update event.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.Login.Initialization
{
   public interface IBonusHolder : IRefreshSupport
   {
      DailyBonusWheelInfoDTO MegaBonusInfo { get; }
      DateTime MegaBonusRefresh { get; }
      void ResetDailyBonus();
      void SetMegaBonusInfo(DailyBonusWheelInfoDTO info);

      bool MegaBonusEnabled { get; }

      event Action MegaBonusInfoUpdated;
   }
}
