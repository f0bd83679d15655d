/*
 * Runs at High priority as a slot-start task and plays the remaining slot tutorial steps in order.
 * The tutorial is suspended first. For each step, the handler awaits WaitTutorialResuming and,
 * only on true, runs a GabyTutorialSlotOperation in a fresh child of the root context, then
 * advances with NextStep. After the Spin step the tutorial is suspended again. Analytics events
 * bracket the run, and FinishStep is called at the end.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.GabyTutorial.ClientEvents;
using Solrivex.FeaturePlugins.GabyTutorial.Slots;

namespace Solrivex.FeaturePlugins.GabyTutorial.EventHandlers
{
    public class GabyTutorialSlotStartHandler : ITaskFactory, IPrioritized
    {
        private readonly IGabyTutorialManager _gabyTutorialManager;
        private readonly IContextHolder _contextHolder;
        private readonly INavigationStack _navigationStack;
        private readonly IGabyTutorialClientEvents _gabyTutorialClientEvents;

        public GabyTutorialSlotStartHandler(IGabyTutorialManager gabyTutorialManager, IContextHolder contextHolder, INavigationStack navigationStack, 
            IGabyTutorialClientEvents gabyTutorialClientEvents)
        {
            _gabyTutorialManager = gabyTutorialManager;
            _contextHolder = contextHolder;
            _navigationStack = navigationStack;
            _gabyTutorialClientEvents = gabyTutorialClientEvents;
        }

        public async Task CreateTask()
        {
            if (_gabyTutorialManager.ShouldShowTutorial())
            {
                var uncompletedSteps = _gabyTutorialManager.GetUncompletedStepsForLocations("slot");
                if (uncompletedSteps.Any())
                {
                    await RunTutorialTask(uncompletedSteps).ConfigureAwait(false);
                }
            }
        }

        private async Task RunTutorialTask(System.Collections.Generic.List<GabyTutorialStep> uncompletedSteps)
        {
            // The steps are joined with commas by their ToString, so a single Spin step gives
            // "Steps:Spin".
            _gabyTutorialClientEvents.SlotTutorial(GabyTutorialSlotEventValue.Started, "Steps:" +  string.Join(",", uncompletedSteps));
            _gabyTutorialManager.SuspendTutorial();
            foreach (GabyTutorialStep step in uncompletedSteps)
            {
                // When this yields false, the step is skipped without NextStep, but the loop still
                // moves on to the next step, which waits again.
                if (await _gabyTutorialManager.WaitTutorialResuming().ConfigureAwait(false))
                {
                    // The child context is disposed when the using block ends, after the step
                    // operation finishes and before NextStep runs.
                    using (var childContext = await _contextHolder.RootContext.StartChildContext().ConfigureAwait(false))
                    {
                        // As in the lobby action, the back key is ignored and the context is
                        // unregistered before the operation starts.
                        childContext.BackKeyHandling = BackKeyHandlingStrategy.Ignore;
                        _navigationStack.Unregister(childContext as IBackHandler);
                        var stepOperation = childContext.InitOperation<GabyTutorialSlotOperation>(step);
                        await stepOperation.Execute().ConfigureAwait(false);
                    }
                    await _gabyTutorialManager.NextStep();
                }

                // Runs whether or not the Spin step itself ran, so any later step waits for
                // another resume.
                if (step == GabyTutorialStep.Spin)
                {
                    _gabyTutorialManager.SuspendTutorial();
                }
            }
            // Completed is sent with the full step list even when some steps were skipped.
            _gabyTutorialClientEvents.SlotTutorial(GabyTutorialSlotEventValue.Completed, "Steps:" + string.Join(",", uncompletedSteps));
            await _gabyTutorialManager.FinishStep().ConfigureAwait(false);
        }

        public Priority Priority
        {
            get => Priority.High;
        }
    }
}
