/*
 * Describes one character reaction: the trigger type that fires it, the character states to enter,
 * and optional filters on active states, a custom action name and a runtime condition.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions
{
    public sealed class CharacterAnyAction
    {
        public CharacterActionTypes ActionType { get; private set; }
        public List<string> CustomActionNames { get; private set; }
        public List<string> SourceStates { get; private set; }
        public List<string> CharacterStates { get; private set; }
        public Func<bool> Condition { get; private set; }
        public bool UseDynamicDrawOrders { get; set; }

        /// <summary>
        /// The actions argument becomes CharacterStates. A null sourceStates or condition means
        /// that filter is skipped when the reaction is evaluated.
        /// </summary>
        public CharacterAnyAction(CharacterActionTypes actionType, List<string> actions, List<string> sourceStates = null, List<string> customActionNames = null, Func<bool> condition = null, bool useDynamicDrawOrders = false)
        {
            ActionType = actionType;
            CustomActionNames = customActionNames;
            SourceStates = sourceStates;
            CharacterStates = actions;
            Condition = condition;
            UseDynamicDrawOrders = useDynamicDrawOrders;
        }
    }
}
