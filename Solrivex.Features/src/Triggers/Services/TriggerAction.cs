/*
 * Pairs a handler name, as used in trigger configuration lists, with the handler type that
 * UniversalTriggerHandler resolves from the container for that name.
 */
using System;

namespace Solrivex.Features.Triggers.Services
{
    public class TriggerAction
    {
        public TriggerAction(string name, Type actionType)
        {
            Name = name;
            ActionType = actionType;
        }

        public string Name { get; set; }
        public Type ActionType { get; set; }
    }
}
