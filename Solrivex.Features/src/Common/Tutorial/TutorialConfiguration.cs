/*
 * Collects what a TutorialRunner needs: the view, the main node that receives state events, an
 * optional operation that pauses timeouts once completed, the steps and a completion callback. The
 * With methods return this for chaining, but AddStep returns the new step, so step settings chain
 * on that instead.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Pulse.Scene;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Common.Tutorial
{
    public class TutorialConfiguration
    {
        /// <summary>
        /// List order is the run order; the runner starts at index 0 and moves on by index.
        /// </summary>
        public List<ITutorialStepConfiguration> Steps { get; } = new List<ITutorialStepConfiguration>();

        public TutorialConfiguration(Node view)
        {
            View = view;
        }

        public Node View { get; private set; }
        
        public TutorialConfiguration WithMainNode(Node mainNode)
        {
            MainNode = mainNode;
            return this;
        }

        public Node MainNode { get; private set; }

        public TutorialConfiguration WithOperation(ICompletable operation)
        {
            Operation = operation;
            return this;
        }

        public ICompletable Operation { get; private set; }

        public ITutorialStepConfiguration AddStep(string enterState, string endState)
        {
            var step = new TutorialStepConfiguration(enterState, endState);
            Steps.Add(step);
            return step;
        }

        /// <summary>
        /// A later call replaces the earlier callback.
        /// </summary>
        public void OnComplete(Func<Task> onCompleteTutorial)
        {
            OnCompleteTutorial = onCompleteTutorial;
        }

        public Func<Task> OnCompleteTutorial { get; private set; }
    }
}
