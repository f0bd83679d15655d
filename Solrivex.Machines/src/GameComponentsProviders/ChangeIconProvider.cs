/*
 * Supplies an empty interval action for each substitute icon group, sized from that group's reel
 * index and the reel count read from the slot parameters at construction.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Delays each substitution by reel position, so reels with lower indices wait longer.
    /// </summary>
    public class ChangeIconProvider: SubstituteIconProvider
    {
        /// <summary>
        /// Read once in the constructor; a reel index equal to this count would leave only the
        /// pre-reel delay.
        /// </summary>
        protected int _reelsCount;

        protected int _preReelDelay;
        protected int _oneReelDelay;

        public ChangeIconProvider(ServiceContainer container, List<SubstituteIconItem> substituteIconItems, int preReelDealy = 380, int oneReelDelay = 360,
            string substituteStateName = "anim") :
            base(container, substituteIconItems, false, "substituteIconGroup", substituteStateName, null, true, false, hideBeforeAnimation: true)
        {
            // The cast throws InvalidCastException if the registered ISlotGame is not a
            // BaseReelsSlotGame.
            var slotParams = ((BaseReelsSlotGame)container.GetService<ISlotGame>()).SlotParams;
            _reelsCount = (int)slotParams.ReelsCount;

            _preReelDelay = preReelDealy;
            _oneReelDelay = oneReelDelay;
        }

        protected override AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
        {
            // Only the group's first position picks the reel; an empty position list makes First
            // throw.
            var iconPos = symbol.Positions.First().GetValueOrDefault();
            int reelIndex = IconAnimationHelper.GetReelIndex(iconPos);

            // Example with defaults and 5 reels: reel 0 waits 380 + 360 * 5 = 2180, reel 4 waits
            // 380 + 360 = 740.
            int delay = _preReelDelay + (_oneReelDelay * (_reelsCount - reelIndex));

            return new EmptyIntervalAction(delay);
        }
    }    
}
