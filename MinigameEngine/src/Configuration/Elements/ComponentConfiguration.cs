/*
 * Base class for the component configurations. It reads the Type and Name carried by every
 * component object, with ComponentType.ButtonSet passed as the default for a missing Type.
 */
using System.Collections.Generic;
using MinigameEngine.Enums;
using MinigameEngine.Utils;
using System;

namespace MinigameEngine.Configuration.Elements
{
    public class ComponentConfiguration
    {
        public ComponentConfiguration(Dictionary<string, object> json)
        {
            Type = json.GetValue<ComponentType>(ConfigConstants.ComponentType, ComponentType.ButtonSet);
            Name = json.GetValue<string>(ConfigConstants.ComponentName);
        }

        public ComponentType Type { get; private set; }
        public string Name { get; private set; }
    }
}
