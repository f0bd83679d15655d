/*
 * Holds two string-keyed maps from names to types, one for type builders and one for action types.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Lobby.Flow
{
    public class FlowActionBuilderConfiguration
    {
        public IDictionary<string, Type> TypeBuilders { get; set; }
        public IDictionary<string, Type> ActionTypes { get; set; }
    }
}
