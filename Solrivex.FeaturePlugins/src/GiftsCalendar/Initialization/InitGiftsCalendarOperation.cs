/*
 * Startup operation that loads the gifts calendar state by awaiting the service's Refresh once.
 * Errors that Refresh catches and logs do not fail this operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.GiftsCalendar.Services;

namespace Solrivex.FeaturePlugins.GiftsCalendar.Initialization
{
    internal class InitGiftsCalendarOperation : AsyncOperationBase
    {
        private readonly IGiftsCalendarService _giftsCalendarService;

        public InitGiftsCalendarOperation(IOperationContext context, IGiftsCalendarService giftsCalendarService) : base(context)
        {
            _giftsCalendarService = giftsCalendarService;
        }

        protected override async Task InternalExecute()
        {
            await _giftsCalendarService.Refresh();
        }
    }
}
