/*
 * Repost transition used on the free spins recovery routes. It fires only for a response inside a
 * named free spins group that has spins left and is neither a bonus nor a scatter.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using System;
using Object = System.Object;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59InitToFreeSpinsRecovery<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game59InitToFreeSpinsRecovery(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }
        
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Short-circuit order matters here: FreeSpinsInfo is tested for null before any of its
            // fields are read. For example, a "purchased" group with Count 3 and neither bonus nor
            // scatter passes. A Count of 0, or a group with any other name, fails.
            return 
                re.Response.FreeSpinsInfo != null &&
                (re.Response.FreeSpinsInfo.Event != "started" ||
                 re.Response.FreeSpinsInfo.Event != "added") &&
                (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" ||
                 re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased" ||
                 re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" ||
                 re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeFrozen") &&
                re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0 && 
                !re.Response.IsBonus && 
                !re.Response.IsScatter;
        }
    }
}
