/*
 * Adapts an AbstractButtonNode to IButtonEntity: Clicked subscriptions and the Down flag pass
 * straight to the underlying node. DoClick always throws.
 */
using System;
using MinigameEngine.Resources;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Bonus.Wrappers
{
    public class ButtonWrapper : NodeWrapper, IButtonEntity
    {
        public ButtonWrapper(AbstractButtonNode node)
            : base(node)
        {
        }

        /// <summary>
        /// The cast cannot fail for wrappers built by the constructor, which only accepts an
        /// AbstractButtonNode.
        /// </summary>
        public AbstractButtonNode BtnSource => ((AbstractButtonNode) Source);

        public event Action Clicked
        {
            add => BtnSource.Clicked += value;
            remove => BtnSource.Clicked -= value;
        }

        public void DoClick()
        {
            throw new InvalidOperationException("Only for unit tests");
        }

        public bool Down
        {
            get => BtnSource.Down;
            set => BtnSource.Down = value;
        }
    }
}
