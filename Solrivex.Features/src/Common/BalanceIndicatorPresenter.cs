/*
 * Picks an animation state for a balance indicator node from a numeric balance and sends it only
 * when it changes: positive balances up to 9 show a circle, larger ones an ellipse, and zero or
 * negative balances hide it. Each shape branch returns early when the node is already in any state
 * of that shape, so repeated calls with similar balances do not restart an animation.
 */
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Features.Common
{
    public class BalanceIndicatorPresenter : IBalanceIndicatorPresenter
    {
        public void ChangeBalanceIndicatorState(Node indicatorNode, double balance, bool isStatic)
        {
            string targetState;
            if (balance > 0)
            {
                var isIndicatorEnabled = balance <= 9;
                if (isIndicatorEnabled)
                {
                    if (indicatorNode.StateIn("indicator_circle_static", "indicator_circle_show"))
                    {
                        return;
                    }

                    targetState = isStatic
                                      ? "indicator_circle_static"
                                      : "indicator_circle_show";
                }
                else
                {
                    if (indicatorNode.StateIn("indicator_circle_to_elipse", "indicator_elipse_show", "indicator_elipse_static"))
                    {
                        return;
                    }

                    if (isStatic)
                    {
                        targetState = "indicator_elipse_static";
                    }
                    else
                    {
                        // The circle-to-ellipse animation plays only when a circle is currently
                        // visible; e.g. balance 12 with "indicator_circle_show" active gives
                        // "indicator_circle_to_elipse", otherwise the ellipse appears directly.
                        targetState = indicatorNode.StateIn("indicator_circle_static", "indicator_circle_show") 
                            ? "indicator_circle_to_elipse"
                            : "indicator_elipse_show";
                    }
                }
            }
            else
            {
                targetState = "indicator_hide";
            }

            indicatorNode.SendEventIfNeeded(targetState);
        }
    }
}
