/*
 * Game 158 sticky activators. It exposes a map from int to Entity, creates sticky wilds at a
 * position with hold positions and a wild id, animation off by default, and disables the feature.
 */
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    public interface IGame158StickyActivatorController
    {
        /// <summary>
        /// A method rather than a property, so every call may hand back a fresh dictionary.
        /// </summary>
        Dictionary<int, Entity> StickyMap();

        void CreateStickyWild(int pos, IList<int?> positionsFoHold, int wildId, bool useAnimation = false);
        
        AbstractAction DisableFeature();
    }
}
