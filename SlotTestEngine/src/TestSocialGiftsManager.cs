/*
 * Gift manager for tests whose gift check finishes at once without doing any work; Suspended is a
 * plain property that the check never consults.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Social;
using System.Threading.Tasks;

namespace SlotTestEngine
{
    public class TestSocialGiftsManager : ISocialGiftManager
    {
        public Task CheckForGifts(IOperationContext context = null)
        {
            return Task.FromResult<int>(0);
        }

        public bool Suspended
        {
            get;
            set;
        }
    }
}
