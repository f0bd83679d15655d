/*
 * Pairs an action type with an optional condition type. The single-argument constructor leaves
 * ConditionType null.
 */
using System;

namespace Solrivex.Features.Triggers.Services 
{
    public class ActionConditionPair
    {
        public ActionConditionPair(Type actionType, Type conditionType)
        {
            ActionType = actionType;
            ConditionType = conditionType;
        }

        public ActionConditionPair(Type actionType)
            : this(actionType, null)
        {

        }

        public Type ActionType { get; set; }
        public Type ConditionType { get; set; }
    }
}
