/*
 * Tests reading compensation gift parameters and the step that loads compensations. Gift builds a
 * gift whose Params hold the given key/value pairs. GetGiftParam returns a value in the asked
 * type, and gives the default for a missing key, an unreadable value or a null gift. The last test
 * runs InitCompensationsOperation with fake services whose GetCompensations answers one
 * compensation, and checks that the holder keeps it though its CurrencyParams cannot be parsed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Tests.Lobby;
using Solrivex.Tests.Plugins;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The parameters of a compensation gift that the inbox items read: the machine of free spins,
    /// the duration of an XP booster, the wheel round; and the currency parameters of a
    /// choose-free-spins gift that the login's compensation step reads.
    /// </summary>
    public class CompensationGiftParamTests
    {
        /// <summary>
        /// Pairs are added in the order given; a repeated key becomes a second entry.
        /// </summary>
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
            // The type is int, taken from the default 14400000, so "900000" is read as 900000.
            Assert.Equal(900000, gift.GetGiftParam("durationMs", 14400000));
        }

        [Fact]
        public void A_missing_or_unreadable_parameter_gives_the_default()
        {
            var gift = Gift(("durationMs", "soon"));

            // "soon" cannot be read as an int, so the default 14400000 is returned.
            Assert.Equal(14400000, gift.GetGiftParam("durationMs", 14400000));
            Assert.Equal("1", gift.GetGiftParam("round", "1"));
            // With no default given, a missing string key gives null.
            Assert.Null(gift.GetGiftParam<string>("machineId"));
            Assert.Equal(5, ((CompensationGiftDTO)null).GetGiftParam("durationMs", 5));
        }

        [Fact]
        public async Task A_choose_free_spins_gift_with_unreadable_params_still_reaches_the_holder()
        {
            // The CurrencyParams "{x" cannot be parsed.
            var gift = new CompensationGiftDTO { CurrencyType = "choose_free_spin", CurrencyParams = "{x" };
            var compensation = new SimpleCompensationDTO { Id = 7, Gifts = new List<CompensationGiftDTO> { gift } };
            var services = new StandIns();
            // The GetCompensations answer is a response holding only the compensation with Id 7.
            services.Answers["GetCompensations"] = Task.FromResult(new Maybe<CompensationsResponse>(
                new CompensationsResponse { Compensations = new List<SimpleCompensationDTO> { compensation } }));
            var holder = new CompensationHolder();

            await new InitCompensationsOperation(services.Of<IOperationContext>(), services.Of<IGiftService>(), holder,
                services.Of<ICompensationResourceLoader>(), services.Of<IDataIntegrity>(), new PluginProperties(),
                services.Of<IGameIconProvider>()).Execute();

            // Assert.Single also checks that exactly one compensation was kept, and that it is the
            // same instance.
            Assert.Same(compensation, Assert.Single(holder.GetCompensations()));
        }
    }
}
