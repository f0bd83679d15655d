/*
 * Holds three response-driven transitions for the game state machine, each deciding in
 * ResponseEventTest whether a response event lets it fire. Two of them work through a response
 * whose AdditionalData is an InternalMultiSpinGroup. Game132EndAnimationToStop fires while groups
 * remain, moving the first group's wins and special symbol groups onto the current response and
 * removing that group. Game132AnimationToEndAnimation fires only once no groups are left.
 * Game115BeginFreeSpinsToFreeSpins fires on an added event for a freeRespin group that has already
 * been used.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Fsm;
using Pulse.Utils;
using ReelEngine.GameStateMachine.Transitions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115.Transitions
{
    class Game132AnimationToEndAnimation<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        protected ServiceContainer _container;
        
        protected readonly IResponseConverter<Solrivex.Network.Api.Slots.Dto.MultiSpinGroupDTO,
                InternalMultiSpinGroup>
            _additionalDataConverter;

        public Game132AnimationToEndAnimation(AbstractState sourceState, ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder, ServiceContainer container)
            : base(sourceState, rootState, responseHolder)
        {
            _container = container;

            var responseConverter = container.GetService<ResponseConverterProvider>();
            _additionalDataConverter =
                responseConverter.GetConverter<Solrivex.Network.Api.Slots.Dto.MultiSpinGroupDTO,
                    InternalMultiSpinGroup>();
        }

        /// <summary>
        /// Returns true when AdditionalData is absent, of another type, or holds a null or empty
        /// group list; any remaining group blocks this transition.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var internalMultiSpinGroup = re.Response.AdditionalData as InternalMultiSpinGroup;
            if (internalMultiSpinGroup?.Groups != null && internalMultiSpinGroup.Groups.Count > 0)
            {
                return false;
            }

            return true;
        }
    }

    class Game132EndAnimationToStop<TResponse> : RepostEventTransition<TResponse>
    where TResponse : ISpinResponse
    {
        protected ServiceContainer _container;

        protected readonly IResponseConverter<Solrivex.Network.Api.Slots.Dto.MultiSpinGroupDTO,
                InternalMultiSpinGroup>
            _additionalDataConverter;

        public Game132EndAnimationToStop(AbstractState sourceState, ExclusiveState rootState,
        ResponseHolder<TResponse> responseHolder, ServiceContainer container)
        : base(sourceState, rootState, responseHolder)
        {
            _container = container;

            var responseConverter = container.GetService<ResponseConverterProvider>();
            _additionalDataConverter =
                responseConverter.GetConverter<Solrivex.Network.Api.Slots.Dto.MultiSpinGroupDTO,
                    InternalMultiSpinGroup>();
        }

        /// <summary>
        /// The test changes state, and each passing call consumes one group. Example: with groups
        /// [A, B], the first call copies A's WinPositions, WinLines and DefaultSpecGroups into the
        /// current response, stores A's TotalWin as FirstWin and leaves [B]. The next call does the
        /// same for B, and after that it returns false.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var stateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;

            var internalMultiSpinGroup = re.Response.AdditionalData as InternalMultiSpinGroup;
            if (internalMultiSpinGroup?.Groups != null && internalMultiSpinGroup.Groups.Count > 0)
            {
                stateMachine.CurrentResponse.WinPositions = internalMultiSpinGroup.Groups.FirstOrDefault().WinPositions;
                stateMachine.CurrentResponse.WinLines = internalMultiSpinGroup.Groups.FirstOrDefault().WinLines;
                internalMultiSpinGroup.FirstWin = internalMultiSpinGroup.Groups.FirstOrDefault().TotalWin;

                stateMachine.CurrentResponse.SpecialSymbolGroups = internalMultiSpinGroup.Groups.FirstOrDefault().DefaultSpecGroups;
                // Removing the applied group lets the list run down to empty, at which point the
                // Game132AnimationToEndAnimation test passes.
                internalMultiSpinGroup.Groups.Remove(internalMultiSpinGroup.Groups.FirstOrDefault());


                return true;
            }

            return false;
        }
    }

    class Game115BeginFreeSpinsToFreeSpins<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public Game115BeginFreeSpinsToFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// All conditions must hold: free spins info present, both the current group and the info
        /// named freeRespin, a current group UsedCount other than zero, event added, and an error
        /// level other than Critical. Example: an added event on a freeRespin group with UsedCount
        /// 0 does not fire.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return re.Response.FreeSpinsInfo != null && 
                   re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" &&
                   re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount != 0 &&
                   re.Response.FreeSpinsInfo.Name == "freeRespin" &&
                   re.Response.FreeSpinsInfo.Event == "added" &&
                   re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}
