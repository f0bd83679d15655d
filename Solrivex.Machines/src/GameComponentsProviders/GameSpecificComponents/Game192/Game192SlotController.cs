/*
 * Adds the Game192 transform animations to the free-spins flow of the shared slot controller. Four
 * states of the game state machine get lazily built actions. These hide scatters at the free-spins
 * popup and reveal them when free spins begin. They undo the sticky-wild transform on each
 * accelerate and undo the activator after short win lines. Each action reads its transform data
 * from the slot API and calls the matching method of Game192TransformComponent. Actions are only
 * added while the current response is a free spin in the right event phase.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192.SlotApi;
using ReelEngine.Actions.Infra;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192
{
    internal class Game192SlotController : SlotGameController<IGame192SlotApiProvider>
    {
        /// <summary>
        /// Builds the transform animations; it comes from the service container.
        /// </summary>
        private Game192TransformComponent _transformComponent;

        public Game192SlotController(ServiceContainer container)
            : base(container)
        {
            _transformComponent = container.GetService<Game192TransformComponent>();
        }

        protected override void CreateStateMachineSubscriptions(ExtendedGameStateMachine<ReelEngine.NetAPI.ISpinResponse> gameStateMachine)
        {
            // Runs alongside the popup's own action, so the scatter is hidden while the popup
            // shows.
            gameStateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(gameStateMachine.BeginFreeSpinsPopup.EnterAction, new LazyAction(BeginFreeSpinsPopupAction));
            // The reveal comes after the existing BeginFreeSpins action, followed by a 1000 ms
            // pause.
            gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(gameStateMachine.BeginFreeSpins.EnterAction, new LazyAction(BeginFreeSpinsActions));
            // Placed before the original Accelerate action inside a parallel group, so sticky
            // wilds revert as the reels speed up.
            gameStateMachine.Accelerate.EnterAction = new ParallelAction(new LazyAction(AccelerateActions), gameStateMachine.Accelerate.EnterAction);
            // Appended after short win lines, so the activator transform is undone only once those
            // lines have been shown.
            gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(gameStateMachine.ShortWinLines.EnterAction, new LazyAction(AfterShortWinLinesActions));
        }

        private AbstractAction BeginFreeSpinsPopupAction()
        {
            var actions = new List<AbstractAction>();
            // The scatter is hidden only when free spins start or more are added. Other events
            // yield an empty list.
            if (CurrentResponse.IsFreeSpins && (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                actions.Add(_transformComponent.HideScatter(SlotApi.GetTransformRevealInfo()));
            }

            return actions.ToSequence();
        }

        private AbstractAction BeginFreeSpinsActions()
        {
            var actions = new List<AbstractAction>();
            if (CurrentResponse.IsFreeSpins && (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                actions.Add(_transformComponent.RevealScatter(SlotApi.GetTransformRevealInfo()));
                actions.Add(new EmptyIntervalAction(1000));
            }

            return actions.ToSequence();
        }

        private AbstractAction AccelerateActions()
        {
            var actions = new List<AbstractAction>();
            // Runs on every free spin except the one whose event is "finished", where no
            // detransform is queued.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                actions.Add(_transformComponent.DetransformStickyWild(SlotApi.GetDetransformStickyWildInfo()));
            }

            return actions.ToSequence();
        }

        private AbstractAction AfterShortWinLinesActions()
        {
            var actions = new List<AbstractAction>();
            // Uses the same started/added rule as the popup and reveal steps, so the activator is
            // reverted once per free-spins award.
            if (CurrentResponse.IsFreeSpins && (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                actions.Add(_transformComponent.DetransformActivatorAction(SlotApi.GetDetransformActivatorInfo()));
            }

            return actions.ToSequence();
        }
    }
}
