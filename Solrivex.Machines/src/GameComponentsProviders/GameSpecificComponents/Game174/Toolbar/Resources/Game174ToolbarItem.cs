/*
 * Finds one toolbar icon's root node by position, then its three child variants and a holder node,
 * and caches them for later use. The root node's state machine holds the collection state, while
 * each variant's state machine holds the prize type. Amount setters write text into a named text
 * node inside each variant. Game174Toolbar drives all of this through State, Prize and the amount
 * setters.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Pulse.Fsm;
using Pulse.Scene;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources
{
    /// <summary>
    /// Wraps one toolbar icon. Its prize look and amounts are mirrored onto the uncollected,
    /// collected and activate child nodes.
    /// </summary>
    public class Game174ToolbarItem
    {
        /// <summary>
        /// Holder id for a position, e.g. position 3 gives "icon_3_holder".
        /// </summary>
        private const string _toolbarItemIconHolderIdTemplate = "icon_{0}_holder";

        /// <summary>
        /// Root id for a position, e.g. position 0 gives "icon_item_0". The three variant ids below
        /// are searched only under that root, so every icon reuses the same child ids.
        /// </summary>
        private const string _toolbarItemRootIdTemplate = "icon_item_{0}";
        private const string _toolbarItemUncollectedId = "icon_item_uncollected";
        private const string _toolbarItemCollectedId = "icon_item_collected";
        private const string _toolbarItemActivateId = "icon_item_activate";

        /// <summary>
        /// These ids are searched inside each variant, so every variant needs its own text node for
        /// each amount.
        /// </summary>
        private const string _toolbarItemFreeSpinCountId = "fs_count";
        private const string _toolbarItemCreditCountId = "credit_count";
        private const string _toolbarItemMultiplierCountId = "mult_count";

        public Node CollectedNode { get; private set; }
        public Node HolderNode { get; private set; }
        public Node UncollectedNode { get; private set; }
        public Node ActivateNode { get; private set; }
        public Node Node { get; private set; }


        /// <summary>
        /// Every lookup happens once here. Later state and prize changes work on these cached
        /// nodes.
        /// </summary>
        public Game174ToolbarItem(Node toolbarNode, int position)
        {
            Node = toolbarNode.FindById(string.Format(_toolbarItemRootIdTemplate, position));
            UncollectedNode = Node.FindById(_toolbarItemUncollectedId);
            CollectedNode = Node.FindById(_toolbarItemCollectedId);
            ActivateNode = Node.FindById(_toolbarItemActivateId);
            // The holder is looked up under the toolbar's parent, not under the toolbar itself.
            HolderNode = toolbarNode.Parent.FindById(string.Format(_toolbarItemIconHolderIdTemplate, position));
        }

        /// <summary>
        /// Only the looks are reset; amount text from an earlier prize stays in the text nodes.
        /// </summary>
        public void Reset()
        {
            Prize = "default_icon";
            State = "default";
        }

        #region State

        public string State
        {
            // Reads the first active sub-state of the first active top state; the node must have a
            // nested state active.
            get { return (Node.StateMachine.GetActiveStates()[0] as BaseState).GetActiveStates()[0].Id; }
            set
            {
                // Game174Toolbar sets "uncollected" and "collected" through this setter.
                Node.StateMachine.SwitchToState(value);
            }
        }

        #endregion

        #region Prize

        /// <summary>
        /// Reads only the uncollected node, relying on the setter to keep all three in step.
        /// </summary>
        public string Prize
        {
            // Returns the prize type name the uncollected variant shows, e.g. "credit".
            get { return UncollectedNode.StateMachine.GetActiveStates()[0].Id; }
            set
            {
                UncollectedNode.StateMachine.SwitchToState(value);
                CollectedNode.StateMachine.SwitchToState(value);
                ActivateNode.StateMachine.SwitchToState(value);
            }
        }

        /// <summary>
        /// These amount setters are write-only. Game174Toolbar sets only the one that matches the
        /// prize type, so the other amounts keep their old text.
        /// </summary>
        public double FreeSpinCount
        {
            set
            {
                SetFreeSpinCount(UncollectedNode, value);
                SetFreeSpinCount(CollectedNode, value);
                SetFreeSpinCount(ActivateNode, value);
            }
        }

        public double CreditCount
        {
            set
            {
                SetCreditCount(UncollectedNode, value);
                SetCreditCount(CollectedNode, value);
                SetCreditCount(ActivateNode, value);
            }
        }

        public double MultiplierCount
        {
            set
            {
                SetMultiplierCount(UncollectedNode, value);
                SetMultiplierCount(CollectedNode, value);
                SetMultiplierCount(ActivateNode, value);
            }
        }

        private void SetFreeSpinCount(Node node, double value)
        {
            var valueNode = node.FindById<Pulse.Scene.TextRendererNode>(_toolbarItemFreeSpinCountId);
            // Rounds to a whole count, e.g. 2.6 shows "3".
            valueNode.Text = ((int)System.Math.Round(value)).ToString();
        }

        private void SetCreditCount(Node node, double value)
        {
            var valueNode = node.FindById<Pulse.Scene.TextRendererNode>(_toolbarItemCreditCountId);
            // Credits go through the shared coin formatter, unlike the whole-number rounding used
            // for free spins and multipliers.
            valueNode.Text = value.FormatLongCoins1K(false, 0);
        }

        private void SetMultiplierCount(Node node, double value)
        {
            var valueNode = node.FindById<Pulse.Scene.TextRendererNode>(_toolbarItemMultiplierCountId);
            // Math.Round rounds halves to even, so 2.5 shows "2" and 3.5 shows "4".
            valueNode.Text = ((int)System.Math.Round(value)).ToString();
        }

        #endregion
    }
}
