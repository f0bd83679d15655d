/*
 * A fluent description of one tutorial step. The enter and exit states are fixed at construction,
 * and the With methods set a name, a timeout with an optional callback, enter and exit actions,
 * and tasks to await. Each With method returns the same instance.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Features.Common.Tutorial
{
    public class TutorialStepConfiguration : ITutorialStepConfiguration
    {
        public Action EnterAction { get; private set; }
        public Action ExitAction { get; private set; }
        public string EnterState { get; }
        public string ExitState { get; }
        public Task EnterTask { get; private set; }
        public Task ExitTask { get; private set; }

        public TutorialStepConfiguration(string enterState, string exitState)
        {
            EnterState = enterState;
            ExitState = exitState;
        }

        public ITutorialStepConfiguration WithName(string stepName)
        {
            Name = stepName;
            return this;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The runner treats the duration as milliseconds and ignores timeouts when it is zero or
        /// below.
        /// </summary>
        public ITutorialStepConfiguration WithTimeout(int tutorialStepDuration, Func<Task> onTimeout = null)
        {
            Duration = tutorialStepDuration;
            OnTimeout = onTimeout;
            return this;
        }

        public ITutorialStepConfiguration WithEnterAction(Action action)
        {
            EnterAction = action;
            return this;
        }

        public ITutorialStepConfiguration WithExitAction(Action action)
        {
            ExitAction = action;
            return this;
        }

        /// <summary>
        /// The runner awaits this same task instance; if it has already completed, the step enters
        /// without waiting.
        /// </summary>
        public ITutorialStepConfiguration WithEnterAwait(Task enterTask)
        {
            EnterTask = enterTask;
            return this;
        }

        public ITutorialStepConfiguration WithExitAwait(Task exitTask)
        {
            ExitTask = exitTask;
            return this;
        }

        public Func<Task> OnTimeout { get; private set; }
        public int Duration { get; private set; }
    }
}
