/*
 * Describes a flow as a type, a main action list fixed at construction, and Before and After lists
 * that start empty. SetBefore and SetAfter replace those lists with copies of their arguments and
 * return the same instance for chaining.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Common.Flows
{
    public class FlowDescription
    {
        public List<FlowActionDescription> Before { get; set; } = new List<FlowActionDescription>();
        public List<FlowActionDescription> After { get; set; } = new List<FlowActionDescription>();

        public FlowDescription(string type, params FlowActionDescription[] actions) : this(type, actions.ToList())
        {
        }

        public FlowDescription(string type, List<FlowActionDescription> actions)
        {
            Actions = actions;
            Type = type;
        }

        public List<FlowActionDescription> Actions { get; }

        public FlowDescription SetBefore(params FlowActionDescription[] actions)
        {
            Before = actions.ToList();
            return this;
        }

        public FlowDescription SetAfter(params FlowActionDescription[] actions)
        {
            After = actions.ToList();
            return this;
        }

        public string Type { get; }

        public string ContinueInsteadOf { get; set; }
    }
}
