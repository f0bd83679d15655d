using System.Collections.Generic;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Common.Dto;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The parameters of a compensation gift that the inbox items read: the machine of free spins,
    /// the duration of an XP booster, the wheel round.
    /// </summary>
    public class CompensationGiftParamTests
    {
        static CompensationGiftDTO Gift(params (string key, string value)[] pars)
        {
            var list = new List<MapEntryStringValueDTO>();
            foreach (var (key, value) in pars) list.Add(new MapEntryStringValueDTO { Key = key, Value = value });
            return new CompensationGiftDTO { Params = list };
        }

        [Fact]
        public void A_gift_parameter_is_read_in_the_type_asked_for()
        {
            var gift = Gift(("machineId", "game42"), ("durationMs", "900000"));

            Assert.Equal("game42", gift.GetGiftParam<string>("machineId"));
            Assert.Equal(900000, gift.GetGiftParam("durationMs", 14400000));
        }

        [Fact]
        public void A_missing_or_unreadable_parameter_gives_the_default()
        {
            var gift = Gift(("durationMs", "soon"));

            Assert.Equal(14400000, gift.GetGiftParam("durationMs", 14400000));
            Assert.Equal("1", gift.GetGiftParam("round", "1"));
            Assert.Null(gift.GetGiftParam<string>("machineId"));
            Assert.Equal(5, ((CompensationGiftDTO)null).GetGiftParam("durationMs", 5));
        }
    }
}
