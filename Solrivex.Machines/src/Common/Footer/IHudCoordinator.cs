/*
 * Coordinates the HUD's availability and enabled state. Two flags report whether it is available
 * and whether the bet can change. Paired events signal availability changes, HUD enable or
 * disable, and overall enable or disable.
 */
using System;

namespace Solrivex.Machines.Slots.Common.Footer {
    public interface IHudCoordinator {
        bool IsAvailable { get; }
        bool CanChangeBet { get; }
        
        event Action Available;
        event Action Unavailable;
        event Action HudEnable;
        event Action HudDisable;
        event Action Enabled;
        event Action Disabled;
        
        void Enable();
        void Disable();
        
        void EnableHud();
        void DisableHud();
    }
}
