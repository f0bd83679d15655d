/*
 * Updates a balance indicator node from a balance and a static flag.
 */
using Pulse.Scene;

namespace Solrivex.Features.Common
{
    public interface IBalanceIndicatorPresenter
    {
        void ChangeBalanceIndicatorState(Node indicatorNode, double balance, bool isStatic);
    }
}
