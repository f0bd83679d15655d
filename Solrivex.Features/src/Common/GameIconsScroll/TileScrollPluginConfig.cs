/*
 * Holds plugin types, copied from the given sequence into a new list at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class TileScrollPluginConfig
    {
        public List<Type> PluginTypes { get; }

        public TileScrollPluginConfig(IEnumerable<Type> pluginTypes)
        {
            PluginTypes = pluginTypes.ToList();
        }
    }
}
