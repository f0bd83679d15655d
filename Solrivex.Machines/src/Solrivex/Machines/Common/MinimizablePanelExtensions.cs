/*
 * Extension methods that minimize and restore a minimizable panel by sending events to its node's
 * state machine, marshalled through the node's game. Bonus-driven changes use the minimize_bonus
 * and maximize_bonus pair, and user toggling uses the minimize and maximize pair, so each kind of
 * change can be undone without disturbing the other.
 */
using System;
using Solrivex.Common.Util;
using Pulse;

namespace Solrivex.Machines.Common
{
    public static class MinimizablePanelExtensions
    {
        /// <summary>
        /// When condition is true, a panel in default, maximize or maximize_bonus is minimized with
        /// minimize_bonus. When it is false, only a panel in minimize_bonus is restored, so a panel
        /// the user minimized stays minimized.
        /// </summary>
        public static void HideShowPanelOnCondition(this IMinimizablePanel view, Func<bool> condition)
        {
            ContextMarshaller.Marshal(
                view.MinimizableNode.Game,
                () =>
                {
                    if (condition())
                    {
                        if (view.MinimizableNode.StateIn("default", "maximize", "maximize_bonus"))
                        {
                            view.MinimizableNode.SendEvent("minimize_bonus");
                        }
                    }
                    else
                    {
                        if (view.MinimizableNode.AnyActiveState("minimize_bonus"))
                        {
                            view.MinimizableNode.SendEvent("maximize_bonus");
                        }
                    }
                });
        }

        /// <summary>
        /// Toggles the panel and returns true when a maximize event was sent. A panel in none of
        /// the checked states gets no event and false is returned. The result reflects the branch
        /// only if Marshal has run the action before returning; otherwise it stays false.
        /// </summary>
        public static bool SwitchExpandedState(this IMinimizablePanel view)
        {
            var expanded = false;
            ContextMarshaller.Marshal(
                view.MinimizableNode.Game,
                () =>
                {
                    if (view.MinimizableNode.StateIn("default", "maximize", "maximize_bonus"))
                    {
                        expanded = false;
                        view.MinimizableNode.SendEvent("minimize");
                    }
                    else if (view.MinimizableNode.AnyActiveState("minimize"))
                    {
                        expanded = true;
                        view.MinimizableNode.SendEvent("maximize");
                    }
                    else if (view.MinimizableNode.AnyActiveState("minimize_bonus"))
                    {
                        expanded = true;
                        view.MinimizableNode.SendEvent("maximize_bonus");
                    }
                });

            return expanded;
        }
    }
}
