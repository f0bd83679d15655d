/*
 * Runs an action for a reel and draw id as icons appear during rotation, and lists the draw ids it
 * filters on.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ActionOnIconAppearanceProvider {
    public interface IActionOnIconAppearanceDuringRotationProvider {
        void ActionOnIconAppearance(int reel, int drawId);
        IEnumerable<int> GetFilterDrawIds { get; }
    }
}
