/*
 * Reports whether a contest panel is visible and maximized, and raises PanelStateChanged, an
 * Action event with no arguments.
 */
using System;

namespace Solrivex.Machines.Contests.Controllers
{
    public interface IContestPanelController
    {
        event Action PanelStateChanged;
        bool IsVisible();
        bool IsMaximized();
    }
}
