/*
 * Game 157 partial reels. Reels are moved randomly, or from the spin result's visibility map, and
 * offsets are reset by action. The last reel and the middle wild reel are unfrozen or frozen, and
 * the frame is removed on reel stop.
 */
using System.Collections.Generic;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.ParticalReelFeature
{
    public interface IGame157PartialReelFeature
    {
        /// <summary>
        /// The two move methods return void, unlike the rest, so they change the reels at once
        /// instead of through an action.
        /// </summary>
        void RandomlyMoveSomeReels();
        
        AbstractAction ResetReelOffsets();
        
        void MoveReelsDependsOnSpinResult(Dictionary<int, Game157ReelVisibility> reelVisibilities);
        
        AbstractAction LastReelAction(bool unfreeze);
        
        AbstractAction FreezeMiddleWildReel(bool freeze);
        
        AbstractAction RemoveFrameOnReelStop();
    }
}
