/*
 * Finds the "toolbar" node under the slot game's root node, builds the icon wrappers from it in
 * position order, and gets the toolbar sounds service. All of this happens in the constructor;
 * Game174Toolbar then indexes ToolbarItems by prize position.
 */
using System.Collections.Generic;
using Pulse.Scene;
using ReelEngine;
using reelengine.pcl;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources.Interfaces;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources
{
    public class Game174ToolbarResources : IGame174ToolbarResources
    {
        private const string _toolbarNodeId = "toolbar";
        private readonly Node _rootNode;
        public Node Toolbar { get; }

        public IGame174ToolbarSounds Sounds {get;}

        public List<Game174ToolbarItem> ToolbarItems { get; } = new List<Game174ToolbarItem>();

        public Game174ToolbarResources(Pulse.ServiceContainer container)
        {
            var slotGame = container.GetService<ISlotGame>();
            _rootNode = slotGame.GameNode;
            Toolbar = _rootNode.FindById(_toolbarNodeId);

            // Always nine items, to match the prize count that Game174Toolbar checks.
            for (int i = 0; i < 9; i++)
            {
                // ToolbarItems[i] wraps "icon_item_i", so a list index equals its prize index.
                ToolbarItems.Add(new Game174ToolbarItem(Toolbar, i));
            }

            Sounds = container.GetService<IGame174ToolbarSounds>();
        }
    }
}
