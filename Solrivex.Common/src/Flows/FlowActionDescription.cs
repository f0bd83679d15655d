/*
 * Describes one flow action in one of two ways: by type, subtype and id strings with a parameter
 * dictionary, or by a builder delegate that takes the flow context and the description. The
 * shorter constructors chain down to the four-argument one with an empty dictionary. The builder
 * constructor leaves the strings and Params null.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Common.Flows
{
    public class FlowActionDescriptionParams
    {
        public const string NeedRestart = "NeedRestart";
        public const string InAppParams = "InAppParams";
    }

    public class FlowActionDescription
    {
        public FlowActionDescription(string type) : this(type, null)
        {
        }

        public FlowActionDescription(string type, string subType) : this(type, subType, null)
        {
        }

        public FlowActionDescription(string type, string subType, string id, string actionFrom = null) : this(type, subType, id, new Dictionary<string, object>())
        {
            ActionFrom = actionFrom;
        }

        Dictionary<string, object> _params;

        public FlowActionDescription(Func<FlowContext, FlowActionDescription, IFlowAction> actionBuilder)
        {
            ActionBuilder = actionBuilder;
        }

        public FlowActionDescription(string type, string subType, string id, Dictionary<string, object> pars)
        {
            Type = type;
            SubType = subType;
            Id = id;
            _params = pars;
        }

        /// <summary>
        /// Replaces the dictionary rather than merging into it, and returns this for chaining.
        /// Params then exposes the caller's dictionary itself, so later changes to it show through.
        /// </summary>
        public FlowActionDescription WithParams(Dictionary<string, object> pars)
        {
            _params = pars;
            return this;
        }

        public Func<FlowContext, FlowActionDescription, IFlowAction> ActionBuilder { get; }

        public string ActionFrom { get; set; }

        public string Type { get; set; }
        public string SubType { get; set; }
        public string Id { get; set; }

        public IReadOnlyDictionary<string, object> Params => _params;

        /// <summary>
        /// Example: Type "a", no SubType and Id "7" give "Type=a; Id=7"; a description built only
        /// from a builder gives "Building action".
        /// </summary>
        public override string ToString()
        {
            if (Type == null && ActionBuilder != null)
            {
                return "Building action";
            }
            var res = $"Type={Type}";
            if (SubType != null) res += $"; SubType={SubType}";
            if (Id != null) res += $"; Id={Id}";
            return res;
        }
    }
}
