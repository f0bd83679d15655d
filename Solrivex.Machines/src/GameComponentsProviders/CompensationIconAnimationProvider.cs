/*
 * Adds a step to the start of every regular spin. When the spin response holds "CompensationIcon"
 * symbol groups, it dims the reels, plays an appear animation on each such icon and then loops
 * them until PerformStrategy records a click. It then plays a disappear animation on the clicked
 * icon only, starts a purchase of a randomly chosen product id, stops all icon animations and
 * restores the reels. The action chain and PerformStrategy share the click flag and the clicked
 * reel and line indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Payments;
using Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable;
using Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable.Contexts;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.Actions.Infra;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class CompensationIconAnimationProvider : GameComponentProvider,
        IActionNodeStrategy<IconActionContext>
    {
        /// <summary>
        /// PerformPurchase picks one of these ids at random, with equal chance for each.
        /// </summary>
        private static readonly IReadOnlyList<string> ProductsIds = new List<string>
        {
            "ocean.fun.begginer.0.99",
            "ocean.fun.begginer.1.99",
            "ocean.fun.begginer.2.99"
        };

        private const string AppearingState = "anim";
        private const string LoopState = "anim0";
        private const string DisappearingState = "anim1";

        /// <summary>
        /// Set to true by the action chain once the appear animations finish. Cleared by
        /// PerformStrategy on a matching click, which ends the loop phase.
        /// </summary>
        private bool _waitForClick;
        /// <summary>
        /// Together with _clickedReelIndex, read by the disappear step to choose which icon plays
        /// its disappear animation.
        /// </summary>
        private int _clickedLineIndex;
        private int _clickedReelIndex;

        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IFadeReelsProvider _fadeReelsProvider;

        private readonly ReelsEngine _reelEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly Lazy<ITestPaymentService> _paymentService;

        public CompensationIconAnimationProvider(ServiceContainer container) : base(container)
        {
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Wraps any existing enter action so that it runs first. A null action is replaced by
            // a zero-length one. LazyAction builds the animation only when the state is entered,
            // so it reads the response of the current spin and not of an earlier one.
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(
                _gameStateMachine.RegularSpins.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(() => AnimationAction(_gameStateMachine.CurrentResponse))
            );
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            // Deferred, so the lobby resolver is asked for the payment service only when the first
            // purchase runs.
            _paymentService = new Lazy<ITestPaymentService>(() => container.GetService<ILobbyResolver>().Resolve<ITestPaymentService>());
        }

        public AbstractAction AnimationAction(ISpinResponse spinResponse)
        {
            // With no special groups the spin enters with a zero-length action, so the reels are
            // not faded.
            if (spinResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }

            var wildGroups = spinResponse.SpecialSymbolGroups
                .Where(group => group.Type.Equals("CompensationIcon", StringComparison.Ordinal))
                .ToArray();

            if (!wildGroups.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var wildAppearActions = new List<AbstractAction>();
            var wildLoopActions = new List<AbstractAction>();
            var wildHoldActions = new List<AbstractAction>();
            var wildDisappearActions = new List<AbstractAction>();
            foreach (SpecialSymbolGroup wildGroup in wildGroups)
            {
                var wildAppearActionsGroup = new List<AbstractAction>();
                var wildLoopActionsGroup = new List<AbstractAction>();
                var wildDisappearActionsGroup = new List<AbstractAction>();
                foreach (int?  pos in wildGroup.Positions   )
                {
                    var reelIndex = (int) (pos % _reelEngine.ReelConfig.ReelCount);
                    var lineIndex = (int) (pos / _reelEngine.ReelConfig.ReelCount);

                    Entity entity = _reelEngine.GetStopedEntities(reelIndex, lineIndex).FirstOrDefault();

                    //Appear
                    wildAppearActionsGroup.Add(new SequenceAction(
                        new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(entity, AppearingState, true)),
                        new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, AppearingState))
                    ));
                    //Loop
                    wildLoopActionsGroup.Add(new SequenceAction(
                        new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(entity, LoopState, true)),
                        new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, LoopState))
                    ));

                    //Disappear
                    wildDisappearActionsGroup.Add(new LazyAction( () =>
                    {
                        // Evaluated lazily, after the click has set the indices. Only the clicked
                        // cell plays its disappear animation, and every other cell gets a
                        // zero-length action.
                        if (reelIndex != _clickedReelIndex || lineIndex != _clickedLineIndex)
                        {
                            return new EmptyIntervalAction(0);
                        }
                       
                        return new SequenceAction(
                        new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(entity, DisappearingState, true)),
                        new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, DisappearingState))
                    );
                    }));

                    //Stop animation
                    wildHoldActions.Add(new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnEntity(entity, AppearingState, false)));
                    // The stop calls for all three states of every icon are collected in one flat
                    // list across all groups. They therefore run for every icon, whichever one was
                    // clicked.
                    wildHoldActions.Add(new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnEntity(entity, LoopState, false)));
                    wildHoldActions.Add(new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnEntity(entity, DisappearingState, false)));
                }
                // The icons within a group animate in parallel. The groups themselves are then
                // also run in parallel in each phase.
                wildAppearActions.Add(new ParallelAction(wildAppearActionsGroup));
                wildLoopActions.Add(new ParallelAction(wildLoopActionsGroup));
                wildDisappearActions.Add(new ParallelAction(wildDisappearActionsGroup));
              
            }
            // The order matters. The click flag is raised only after the appear phase, so clicks
            // made during the appear phase are ignored. The loop keeps repeating while the flag
            // stays set. The disappear step reads the clicked indices, so it has to come after the
            // loop.
            return new SequenceAction(
                    new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true)),
                    new ParallelAction(wildAppearActions),
                    new FuncIntervalAction(() => _waitForClick = true),
                    new RepeatWhileAction(new ParallelAction(wildLoopActions), () => _waitForClick),
                    new ParallelAction(wildDisappearActions),
                    //Кассирование
                    new SequenceAction(
                        new FuncIntervalAction(PerformPurchase),
                        new ConditionAction(() => false)
                    ),
                    new ParallelAction(wildHoldActions),
                    new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false))

                );
        }

        /// <summary>
        /// A new Random is created on each call, and Next(Count) returns 0, 1 or 2 for the three
        /// ids.
        /// </summary>
        private async void PerformPurchase()
        {
            var random = new Random();
            var randomIndex = random.Next(ProductsIds.Count);
            await _paymentService.Value.Purchase(PaymentSource.PaymentPage, ProductsIds[randomIndex]);
        }

        /// <summary>
        /// A click counts only for icon id 69 and only while the loop phase is waiting. Later
        /// clicks are ignored until the flag is raised again on the next qualifying spin.
        /// </summary>
        public void PerformStrategy(IconActionContext context)
        {
            //Проверяем, что кликнули по нужному символу
            if (context.IconId == 69 && _waitForClick)
            {
                _waitForClick = false;
                _clickedLineIndex = context.LineIndex;
                _clickedReelIndex = context.ReelIndex;
            }
        }
    }
}
