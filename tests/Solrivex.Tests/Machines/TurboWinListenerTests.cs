/*
 * Checks that TurboWinListener merges a spin's booster into TurboWinHolder rather than replacing
 * the holder's queue. The holder already holds two remaining boosters. A spin response whose queue
 * carries only an active booster must leave the holder with that same booster object and the count
 * of 2 still in place.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.TurboWins;
using Solrivex.Machines.TurboWins;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Xunit;
using TurboWinsBoosterResponse = Solrivex.Network.Api.Common.Dto.TurboWinsBoosterResponse;

namespace Solrivex.Tests.Machines
{
    public class TurboWinListenerTests
    {
        [Fact]
        public async Task ASpinsBoosterReachesTheHolderBesideTheQueueItAlreadyHeld()
        {
            var properties = new ClientProperties();
            // Switches the turbo-win feature on through the client properties before the holder is
            // built from them.
            properties.UpdateProperties(new List<ClientConfigPropertyDTO>
            {
                new ClientConfigPropertyDTO { Key = "features.turboWin.enabled", Value = "true" }
            });
            var holder = new TurboWinHolder(properties, null);
            holder.UpdateTurboWinInfo(new TurboWinsBoosterAggregateResponse { RestBoostersCount = 2 });
            var booster = new TurboWinsBoosterResponse { State = "STATE_ACTIVE", Multiplier = 3 };

            await new TurboWinListener(holder).OnSpin(new SpinRequest(), new SpinResultResponse<BaseSpecGroupDTO>
            {
                TurboWinsBoosterQueue = new TurboWinsBoosterAggregateResponse { Booster = booster }
            });

            Assert.Same(booster, holder.TurboWinInfo.Value.Booster);
            // The spin's queue sets no RestBoostersCount, yet the earlier 2 survives the update.
            Assert.Equal(2L, holder.TurboWinInfo.Value.RestBoostersCount);
        }
    }
}
