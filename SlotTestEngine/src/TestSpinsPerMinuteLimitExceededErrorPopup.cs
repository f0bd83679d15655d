/*
 * Stubs the spins-per-minute limit popup: Show throws NotImplementedException instead of returning
 * a choice.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Features.Toasts;

namespace SlotTestEngine
{
    public class TestSpinsPerMinuteLimitExceededErrorPopup: ISpinsPerMinuteLimitExceededErrorPopup {
        public Task<bool> Show() {
            throw new NotImplementedException();
        }
    }
}
