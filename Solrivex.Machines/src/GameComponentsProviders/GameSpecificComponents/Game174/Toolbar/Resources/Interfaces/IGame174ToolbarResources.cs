/*
 * Resources for the Game174 toolbar: the toolbar Node, its list of items and the sounds interface.
 */
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources.Interfaces
{
    public interface IGame174ToolbarResources
    {
        Node Toolbar { get; }

        List<Game174ToolbarItem> ToolbarItems { get; }

        IGame174ToolbarSounds Sounds { get; }
    }
}
