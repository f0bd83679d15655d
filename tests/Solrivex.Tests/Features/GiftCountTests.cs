using System.Collections.Generic;
using Solrivex.Features.Gifts.Services;
using Solrivex.Network.Api.Gift.Dto;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The count of gifts waiting in the inbox, as GiftHolder keeps it from the gift list and the
    /// server's later counts.
    /// </summary>
    public class GiftCountTests
    {
        [Fact]
        public void Collecting_a_gift_takes_one_off_the_latest_server_count()
        {
            var holder = new GiftHolder();
            holder.UpdateGifts(new CoinsGiftResultDTO { Count = 5, Senders = new List<SenderDTO> { new SenderDTO { Id = 1 } } });
            holder.UpdateGiftCount(new IntegerResponse { Response = 10 });

            holder.RemoveFromGiftList(new GiftDTO { Id = 1 });

            Assert.Equal(9, holder.GiftCount);
        }
    }
}
