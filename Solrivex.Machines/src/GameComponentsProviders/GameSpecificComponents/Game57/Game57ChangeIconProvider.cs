/*
 * Delays each icon substitution for game 57 by an amount that depends on the reel the group starts
 * on. The step size is read from the droid scene: the duration of the "step_0" state's entry
 * action plus 50. The constructor finds that droid node and the reel count. PreSubstituteAction
 * then recomputes the step each time it is called and scales it by the reel index, or by the
 * distance from the reel count when _changeDirection is false.
 */
using System.Collections.Generic;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponents;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game57
{
    public class Game57ChangeIconProvider : SubstituteIconProvider
    {
        private readonly Node _scene;
        protected int _reelsCount;
        protected int _preReelDelay;
        protected int _oneReelDelay;
        protected bool _changeDirection;

        public Game57ChangeIconProvider(ServiceContainer container, List<SubstituteIconItem> substituteIconItems, string substituteStateName = "anim", bool changeDirection = false) 
            : base(container, substituteIconItems, false, "substituteIconGroup", substituteStateName, null, true, false, true, null, true, false)
        {
            var slotParams = ((BaseReelsSlotGame)container.GetService<ISlotGame>()).SlotParams;
            var characterInitializeProvider = container.GetService<CharacterInitializeProvider>();
            _scene = characterInitializeProvider.Characters.FirstOrDefault(e => e.Key == "droid.scene").Value.FindById("droid");

            _reelsCount = (int)slotParams.ReelsCount;

            _changeDirection = changeDirection;
        }

        protected override AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
        {
            var animState = _scene.StateMachine.FindStateById("step_0");
            var animDelayAction = (AbstractIntervalAction)animState.EnterAction;
            _preReelDelay = 0;
            // If "step_0" has no entry action the step is 0, so no delay is added; the cast
            // requires any existing entry action to be an interval action.
            _oneReelDelay = animDelayAction != null ? animDelayAction.Duration + 50 : 0;

            // Only the first position of the group decides the reel. With a 300 entry action the
            // step is 350, so on 5 reels with reel index 1 the wait is 350 × 4 = 1400, or 350 × 1
            // when _changeDirection is set.
            int pos = symbol.Positions.First().GetValueOrDefault();
            int currentReelIndex = IconAnimationHelper.GetReelIndex(pos);
            return _changeDirection ? new EmptyIntervalAction(_preReelDelay + _oneReelDelay * currentReelIndex) :
                                      new EmptyIntervalAction(_preReelDelay + _oneReelDelay * (_reelsCount - currentReelIndex));
        }
    }
}
