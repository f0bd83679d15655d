/*
 * Adapts an AbstractButtonNode to IButtonEntity. Clicked subscriptions and the Down flag are
 * forwarded straight to the node that the base NodeWrapper holds. NodeWrapper.ConvertTo creates
 * this wrapper whenever a lookup finds a button node.
 */
using System;
using MinigameEngine.Resources;
using Pulse.Scene;

namespace Solrivex.Features.Bonus.Wrappers
{
    /// <summary>
    /// Button wrapper - implement unified interface for button
    /// </summary>
    public class ButtonWrapper : NodeWrapper, IButtonEntity
    {
        /// <inheritdoc />
        public AbstractButtonNode BtnSource => (AbstractButtonNode)Source;

        /// <inheritdoc />
        public ButtonWrapper(AbstractButtonNode node): base(node)
        {
        }

        /// <inheritdoc />
        public event Action Clicked
        {
            // Handlers go straight onto the node's event, so removal needs the same delegate
            // instance.
            add => BtnSource.Clicked += value;
            remove => BtnSource.Clicked -= value;
        }

        /// <inheritdoc />
        public void DoClick()
        {
            // Every call throws InvalidOperationException, so clicks can only come from the node
            // itself.
            throw new InvalidOperationException("Only for unit tests");
        }

        /// <inheritdoc />
        public bool Down { get => BtnSource.Down; set => BtnSource.Down = value; }
    }
}
